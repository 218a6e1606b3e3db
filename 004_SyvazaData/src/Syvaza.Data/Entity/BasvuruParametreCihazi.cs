/*
 * Links a Cihaz to one application parameter. It stores Mevzuat, Kapsam, Parametre, Metot and
 * Cihaz each as an id, a uid and a text copy, and nothing in this class keeps those copies in step
 * with their sources.
 */
namespace Syvaza.Data.Entity
{
    public class BasvuruParametreCihazi : BaseEntity
    {
        /// <summary>
        /// Points to the parameter row this device entry belongs to, and BasvuruUid names its
        /// application.
        /// </summary>
        public string BelgeParametresiUid { get; set; }
        public string BasvuruUid { get; set; }

        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }

        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }

        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }

        public int CihazId { get; set; }
        public string CihazUid { get; set; }
        public string Cihaz { get; set; }

        public string MetotAciklama { get; set; }
    }
}
