/*
 * Carries an inspection branch with name, group, inspection, coordinator flag and member count.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class DenetimSubesiRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public string GrupUid { get; set; }
        public string DenetimUid { get; set; }
        public bool Koordinator { get; set; }
        public int UyeSayisi { get; set; }

        /// <summary>
        /// Besides Uid and Guncelleyen, IsNotUid must not reject DenetimUid or GrupUid; UyeSayisi
        /// may be zero.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen || StringHelper.IsNotUid(DenetimUid))
                || StringHelper.IsNotUid(GrupUid);
        }
    }
}
