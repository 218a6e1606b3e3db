/*
 * Carries one message in a channel, flattening each related record into an int id, a string uid
 * and a display name: channel, laboratory, lab staff member, user and file. The int ids default to
 * 0 when unset and the strings to null. YazismaTuru is a plain int rather than one of the
 * Enumeration types.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class YazismaMesajlariDto : BaseDto
    {
        public string YazismaKanaliUid { get; set; }
        public int YazismaKanaliId { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarAdi { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneliAdi { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciUid { get; set; }
        public string KullaniciAdi { get; set; }
        public string Mesaj { get; set; }
        public int DosyaId { get; set; }
        public string DosyaUid { get; set; }
        public string Dosya { get; set; }
        public int YazismaTuru { get; set; }
    }
}
