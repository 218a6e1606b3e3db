/*
 * Persisted staff record extending BaseEntity; each linked item (Laboratuvar, Sertifikalar,
 * Egitimler, SGKBelgeleri) appears as a text value, a Uid string and an int Id, next to contact
 * fields and two flags.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class LaboratuvarPersoneli : BaseEntity
    {
        public string Laboratuvar { get; set; }
        public string LaboratuvarUid { get; set; }
        public int LaboratuvarId { get; set; }
        public string Soyad { get; set; }
        public string TCNo { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }
        public string DahiliNumara { get; set; }
        public bool IrtibatKurulacakKisi { get; set; }
        public bool Sertifikali { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue; PersonelIstenCikisTarihi
        /// below is nullable and stays null until set.
        /// </summary>
        public DateTime PersonelIseBaslangicTarihi { get; set; }
        public DateTime? PersonelIstenCikisTarihi { get; set; }
        public string Sertifikalar { get; set; }
        public string SertifikalarUid { get; set; }
        public int SertifikalarId { get; set; }
        public string Egitimler { get; set; }
        public string EgitimlerUid { get; set; }
        public int EgitimlerId { get; set; }
        public string SGKBelgeleri { get; set; }
        public string SGKBelgeleriUid { get; set; }
        public int SGKBelgeleriId { get; set; }
    }
}
