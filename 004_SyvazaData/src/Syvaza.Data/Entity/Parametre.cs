/*
 * Persisted parameter with a default method reference and optional OlcumSuresi and
 * LaboratuvarRDegeri, where null stays distinct from zero.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Parametre : BaseEntity
    {
        public string LaboratuvarVarsayilanMetodu { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public int LaboratuvarVarsayilanMetoduId { get; set; }
        public int? OlcumSuresi { get; set; }
        public decimal? LaboratuvarRDegeri { get; set; }
        public string MetotAciklama { get; set; }
    }
}
