/*
 * Export row for one lab personnel member. PersonelIstenCikisTarihi is nullable, so a missing end
 * date stays null. PersonelIseBaslangicTarihi is required and holds DateTime.MinValue if never
 * set.
 */
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarPersoneliExportDto
    {
        public string TCNo { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public string Email { get; set; }
        public string Aciklama { get; set; }
        public string Laboratuvar { get; set; }
        public string Telefon { get; set; }
        public string DahiliNumara { get; set; }
        public bool Aktif { get; set; }
        public System.DateTime PersonelIseBaslangicTarihi { get; set; }
        public System.DateTime? PersonelIstenCikisTarihi { get; set; }
    }
}
