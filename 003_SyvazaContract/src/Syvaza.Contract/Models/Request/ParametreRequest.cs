/*
 * Request body derived from BaseRequest with a name, descriptions, a default method uid and two
 * optional numeric settings.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class ParametreRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        /// <summary>
        /// Both numeric settings are nullable, so "not given" stays distinct from zero.
        /// </summary>
        public decimal? LaboratuvarRDegeri { get; set; }
        public int? OlcumSuresi { get; set; }
        public string MetotAciklama { get; set; }


        /// <summary>
        /// True when Uid fails the uid check, Guncelleyen is below 1, or Ad is flagged empty. The
        /// numeric settings are not range-checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1  || StringHelper.IsEmpty(Ad);
        }
    }
}
