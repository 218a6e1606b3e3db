/*
 * Entity mapped to table BasvuruLabPersoneliGorevi that ties a PersonelUid within a BasvuruUid to
 * a GorevId and its text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    [Table("BasvuruLabPersoneliGorevi")]
    public class BasvuruLaboratuvarPersoneliGorevi : BaseEntity
    {
        public string BasvuruUid { get; set; }
        public string PersonelUid { get; set; }
        public int GorevId { get; set; }
        public string Gorev { get; set; }
    }
}
