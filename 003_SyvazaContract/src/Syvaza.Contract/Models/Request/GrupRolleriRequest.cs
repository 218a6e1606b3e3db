/*
 * Links a role to a group by uids.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class GrupRolleriRequest : BaseRequest
    {
        public string Aciklama { get; set; }

        public string GrupUid { get; set; }

        public string RolUid { get; set; }

        /// <summary>
        /// Unlike GrupKullanicilariRequest, both link uids, GrupUid and RolUid, must also pass the
        /// uid check.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen || StringHelper.IsNotUid(GrupUid))
                || StringHelper.IsNotUid(RolUid);
        }
    }
}
