/*
 * Attachment record with DosyaUid and DosyaAdi for a Personel, by id, uid and text, with
 * ReferansTablo and an IsDeleted flag separate from Aktif.
 */
namespace Syvaza.Data.Entity
{
    public class PersonelEgitim : BaseEntity
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public int PersonelId { get; set; }
        public string PersonelUid { get; set; }
        public string Personel { get; set; }
        public string ReferansTablo { get; set; }
        public bool IsDeleted { get; set; }
    }
}
