/*
 * Request body derived from BaseRequest with a name and a description.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class RolRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }

        /// <summary>
        /// True when Uid fails the uid check, Guncelleyen is below 1, or Ad is flagged empty.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1  || StringHelper.IsEmpty(Ad);
        }
    }
}
