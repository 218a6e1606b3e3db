/*
 * Lists the parameters for a measurement place of an immission record keyed by ImisyonUid. Each
 * lookup is kept as an id, a uid and a text copy, and the unit as an id and text.
 */
namespace Syvaza.Data.Entity
{
    public class ImisyonOlcumYeriParametresi : BaseEntity
    {
        public string ImisyonUid { get; set; }

        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }

        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }

        /// <summary>
        /// Only the uid of the measurement place is stored, with no id or text.
        /// </summary>
        public string OlcumYeriUid { get; set; }

        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }

        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }

        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }

        public int BirimId { get; set; }
        public string Birim { get; set; }

        public string MetotAciklama { get; set; }
    }

}
