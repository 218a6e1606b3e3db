/*
 * Carries one personel entry of a basvuru, linked by BasvuruUid, with contact data, two flags and
 * three document groups. Each document group is held as a display string paired with a Uid string.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class BasvuruLaboratuvarPersoneliDto : BaseDto
    {
        #region Properties

        public string BasvuruUid { get; set; }
        public string Soyad { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string DahiliNumara { get; set; }
        public string TCNo { get; set; }
        public bool IrtibatKurulacakKisi { get; set; }
        public bool Sertifikali { get; set; }
        public string Sertifikalar { get; set; }
        public string SertifikalarUid { get; set; }
        public string Egitimler { get; set; }
        public string EgitimlerUid { get; set; }
        public string SGKBelgeleri { get; set; }
        public string SGKBelgeleriUid { get; set; }
        /// <summary>
        /// PersonelIseBaslangicTarihi is required by type, while PersonelIstenCikisTarihi is
        /// nullable and stays null until set.
        /// </summary>
        public DateTime PersonelIseBaslangicTarihi { get; set; }
        public DateTime? PersonelIstenCikisTarihi { get; set; }

        #endregion Properties
    }
}
