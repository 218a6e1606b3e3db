/*
 * Links a user to a group by uids.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class GrupKullanicilariRequest : BaseRequest
    {
        public string Aciklama { get; set; }

        public string GrupUid { get; set; }

        public string KullaniciUid { get; set; }

        /// <summary>
        /// GrupUid and KullaniciUid are not checked; only Uid and Guncelleyen are.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen ;
        }
    }
}
