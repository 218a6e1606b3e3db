/*
 * Audit scope entry tied to a certificate instead of an application, with the same fields and
 * validation rule as DenetimBasvuruyaAitKapsamRequest.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class DenetimBelgeyeAitKapsamRequest : BaseRequest
    {
        public string Aciklama { get; set; }
        public string DenetimUid { get; set; }
        public string MetotUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public bool Gorus { get; set; }
        public bool KapsamDurum { get; set; }

        public bool IsNotValid()
        {
            // Validity depends on Uid and Guncelleyen alone; Gorus and KapsamDurum are false when
            // not set.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
