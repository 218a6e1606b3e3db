/*
 * Ties lab staff, by id, uid and text, and their owning Laboratuvar to a cooperation given by
 * ReferansUid.
 */
namespace Syvaza.Data.Entity
{
    public class IsbirligiLaboratuvarPersoneli : BaseEntity
    {
        public string ReferansUid { get; set; }

        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }

        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
    }
}
