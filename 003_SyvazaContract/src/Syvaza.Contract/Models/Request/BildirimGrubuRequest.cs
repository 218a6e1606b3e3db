/*
 * Request linking a notification subject id to a group with a Mail flag; IsNotValid fails on a Uid
 * rejected by IsNotUid or a Guncelleyen below 1.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class BildirimGrubuRequest : BaseRequest
    {
        public int BildirimKonusuId { get; set; }
        public string GrupUid { get; set; }
        public bool Mail { get; set; }

        public bool IsNotValid()
        {
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
