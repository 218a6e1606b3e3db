/*
 * Attachment record with DosyaUid and DosyaAdi, linked to a Kaynak by id, uid and text, along with
 * a ReferansTablo name.
 */
namespace Syvaza.Data.Entity
{
    public class KaynakTesisKrokisi : BaseEntity
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        public string ReferansTablo { get; set; }
    }
}
