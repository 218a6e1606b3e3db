/*
 * Maps to table EmisyonKullanilanLabPersoneli and records lab staff, by id, uid and text, used
 * under an EmisyonUid. The OlcumBilgisiUid ties it to a measurement, and it carries an integer
 * Tur.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    [Table("EmisyonKullanilanLabPersoneli")]
    public class EmisyonKullanilanLaboratuvarPersoneli : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string OlcumBilgisiUid { get; set; }
        public int Tur { get; set; }
    }
}
