/*
 * Attachment record with DosyaUid and DosyaAdi, tied to a BelgeParametresiUid and BasvuruUid. Its
 * IsDeleted flag is separate from the inherited Aktif flag.
 */
namespace Syvaza.Data.Entity
{
    public class BelgeParamDeneyTalimatlari : BaseEntity
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public string BelgeParametresiUid { get; set; }
        public string BasvuruUid { get; set; }
        public string ReferansTablo { get; set; }
        public bool IsDeleted { get; set; }
    }
}
