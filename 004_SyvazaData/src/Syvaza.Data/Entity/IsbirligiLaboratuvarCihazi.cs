/*
 * Ties a lab device, by id, uid and text, and its owning Laboratuvar to a cooperation given by
 * ReferansUid.
 */
namespace Syvaza.Data.Entity
{
    public class IsbirligiLaboratuvarCihazi : BaseEntity
    {
        public string ReferansUid { get; set; }

        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        public string LaboratuvarCihazi { get; set; }

        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
    }
}
