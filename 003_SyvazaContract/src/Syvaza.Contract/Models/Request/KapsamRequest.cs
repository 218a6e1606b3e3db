/*
 * Carries a scope with a name and description.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class KapsamRequest : BaseRequest
    {
        public string Ad { get; set; }

        public string Aciklama { get; set; }

        /// <summary>
        /// Also invalid when StringHelper.IsEmpty reports Ad empty.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen) || StringHelper.IsEmpty(Ad);
        }
    }
}
