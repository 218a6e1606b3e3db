/*
 * Request for an emission certificate parameter, naming the method, scope and MKPM, with an
 * optional measurement duration and the shared Uid and Guncelleyen check.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonBelgeParametresiRequest : BaseRequest
    {
        public string Aciklama { get; set; }
        public string EmisyonUid { get; set; }
        public string MetotUid { get; set; }
        public string KapsamUid { get; set; }
        public string MKPMUid { get; set; }
        /// <summary>
        /// Nullable, so an emission parameter can be sent without a measurement duration; null is
        /// distinct from zero.
        /// </summary>
        public int? OlcumSuresi { get; set; }

        public bool IsNotValid()
        {
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
