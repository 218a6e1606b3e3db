/*
 * Application request for editing a certificate scope, naming the scope, parameter, method and
 * MKPM involved, the limit unit and bounds, supporting documents, and three change lists.
 * CikarilacakBelgeParametreleri and YeniCikanParametreler hold plain string identifiers.
 * EklenicekBelgeParametreleri holds full BasvuruBelgeParametresiDto objects for additions.
 */
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruKapsamDuzenlemeRequest : BasvuruRequest
    {
        public string BasvuruUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public string MetotUid { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        /// <summary>
        /// The limits are strings, so no numeric range or ordering between Altlimit and Ustlimit is
        /// enforced at this level.
        /// </summary>
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string DeneytalimatlariUid { get; set; }
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string BankaDekontuUid { get; set; }
        public string FaturaBilgiFormuUid { get; set; }
        public bool MevcutHaliMi { get; set; }
        public string MevzuatUid { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public List<string> CikarilacakBelgeParametreleri { get; set; }
        public List<string> YeniCikanParametreler { get; set; }
        public List<BasvuruBelgeParametresiDto> EklenicekBelgeParametreleri { get; set; }

        public BasvuruKapsamDuzenlemeRequest()
        {
            // All three lists start empty, so a request built in code never exposes a null
            // collection; a caller that fills only the additions leaves the other two empty rather
            // than null.
            CikarilacakBelgeParametreleri = new List<string>();
            YeniCikanParametreler = new List<string>();
            EklenicekBelgeParametreleri = new List<BasvuruBelgeParametresiDto>();
        }
    }
}
