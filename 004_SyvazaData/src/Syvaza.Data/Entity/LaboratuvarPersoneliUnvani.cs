/*
 * Gives a PersonelUid an UnvanId and its text within a Laboratuvar stored by id, uid and text.
 */
namespace Syvaza.Data.Entity
{
    public class LaboratuvarPersoneliUnvani : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string PersonelUid { get; set; }
        public int UnvanId { get; set; }
        public string Unvan { get; set; }
    }
}
