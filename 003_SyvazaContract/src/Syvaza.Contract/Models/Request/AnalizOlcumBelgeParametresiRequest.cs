/*
 * Carries the uids, limit unit, Deger and two flags of one AnalizOlcumBelgeParametresi record,
 * with a validity check.
 */
using Syvaza.Core.Helpers;

using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class AnalizOlcumBelgeParametresiRequest : BaseRequest
    {
        public string AnalizLaboratuvarUid { get; set; }
        public string TaseronLaboratuvarUid { get; set; }
        public string ParametreUid { get; set; }
        public string MetotUid { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Deger { get; set; }
        public bool IsbirligiVarmi { get; set; }
        public bool TaseronVarmi { get; set; }
        /// <summary>
        /// Returns true when the inherited Uid fails IsNotUid or Guncelleyen is below 1. Deger and
        /// the other uids are not checked.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
