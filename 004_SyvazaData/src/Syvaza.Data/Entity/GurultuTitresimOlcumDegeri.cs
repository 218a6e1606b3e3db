/*
 * Holds the measured values for one parameter at one measurement place of a noise and vibration
 * record keyed by GurultuTitresimUid. MKPM, Mevzuat, Kapsam, Parametre, Metot and OlcumYeri are
 * each kept as an id, a uid and a text copy.
 */
namespace Syvaza.Data.Entity
{
    public class GurultuTitresimOlcumDegeri : BaseEntity
    {
        public string GurultuTitresimUid { get; set; }

        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }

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

        /// <summary>
        /// All four readings are strings, so numeric work on them needs parsing, and unused slots
        /// stay null.
        /// </summary>
        public string Deger1 { get; set; }
        public string Deger2 { get; set; }
        public string Deger3 { get; set; }
        public string Deger4 { get; set; }

        public int OlcumYeriId { get; set; }
        public string OlcumYeriUid { get; set; }
        public string OlcumYeri { get; set; }
        /// <summary>
        /// Also a free-form string, with no type limiting its values.
        /// </summary>
        public string Periyod { get; set; }

        public string MetotAciklama { get; set; }
    }

}
