/*
 * Carries a group with an optional parent group, name, description and directory id.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class GrupRequest : BaseRequest
    {
        public string UstGrupUid { get; set; }
        public string Ad { get; set; }

        public string Aciklama { get; set; }

        public string ActiveDirectoryId { get; set; }

        /// <summary>
        /// Requires a non-empty Ad besides Uid and Guncelleyen; UstGrupUid is not checked.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || StringHelper.IsEmpty(Ad)) || 0 >= Guncelleyen;
        }
    }
}
