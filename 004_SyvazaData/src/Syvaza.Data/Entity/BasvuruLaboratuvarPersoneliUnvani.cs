/*
 * Entity mapped to table BasvuruLabPersoneliUnvani that ties a PersonelUid within a BasvuruUid to
 * an UnvanId and its text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    [Table("BasvuruLabPersoneliUnvani")]
    public class BasvuruLaboratuvarPersoneliUnvani : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public string PersonelUid { get; set; }
        public int UnvanId { get; set; }
        public string Unvan { get; set; }
    }
}
