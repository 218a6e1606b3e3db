/*
 * Maps to table EmisyonKullanilanLabCihazi and records a lab device, by id, uid and text, used
 * under an EmisyonUid. The OlcumBilgisiUid ties it to a measurement, and it carries an integer
 * Tur.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    [Table("EmisyonKullanilanLabCihazi")]
    public class EmisyonKullanilanLaboratuvarCihazi : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        public string LaboratuvarCihazi { get; set; }
        public string OlcumBilgisiUid { get; set; }
        public int Tur { get; set; }
    }
}
