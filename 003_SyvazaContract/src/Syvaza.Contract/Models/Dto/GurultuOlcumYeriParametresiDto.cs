/*
 * Ties one parameter to a measurement place (OlcumYeriUid) of a GurultuTitresim record. It carries
 * the MKPM, Mevzuat, Kapsam and Metot references as uids with display names, with no int ids.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class GurultuOlcumYeriParametresiDto : BaseDto
    {
        public string GurultuTitresimUid { get; set; }

        public string OlcumYeriUid { get; set; }

        public string ParametreUid { get; set; }

        public string Parametre { get; set; }

        public string MKPMUid { get; set; }

        public string MevzuatUid { get; set; }

        public string Mevzuat { get; set; }

        public string KapsamUid { get; set; }

        public string Kapsam { get; set; }

        public string MetotUid { get; set; }

        public string Metot { get; set; }

        public string MetotAciklama { get; set; }
    }
}
