/*
 * Assigns a commission member to an inspection and its branch, with coordinator and approval
 * flags, a note and a count.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;


namespace Syvaza.Contract.Models.Request
{
    public class DenetimKomisyonUyesiRequest : BaseRequest
    {

        public string DenetimUid { get; set; }
        public string DenetimSubesiUid { get; set; }
        public string KomisyonUyesiUid { get; set; }
        public bool Koordinator { get; set; }
        public bool Onay { get; set; }
        public string Aciklama { get; set; }
        public int Sayi { get; set; }

        /// <summary>
        /// None of the three link uids is checked here; only Uid and Guncelleyen are.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
