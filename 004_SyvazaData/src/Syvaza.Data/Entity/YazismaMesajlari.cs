/*
 * Persisted message linked to its channel by YazismaKanaliUid alone, with LaboratuvarPersoneliAdi
 * and LaboratuvarAdi as plain text without ids, Kullanici and Dosya references, the Mesaj text and
 * an int YazismaTuru.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class YazismaMesajlari : BaseEntity
    {
        public string YazismaKanaliUid { get; set; }
        public string LaboratuvarPersoneliAdi { get; set; }
        public string LaboratuvarAdi { get; set; }
        public string KullaniciAdi { get; set; }
        public string KullaniciUid { get; set; }
        public int KullaniciId { get; set; }
        public string Dosya { get; set; }
        public string DosyaUid { get; set; }
        public int DosyaId { get; set; }
        public string Mesaj { get; set; }
        public int YazismaTuru { get; set; }
    }
}
