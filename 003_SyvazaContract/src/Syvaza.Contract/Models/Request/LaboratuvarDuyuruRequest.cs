/*
 * Request for a laboratory announcement, carrying its text, a Link string, and the shared Uid and
 * Guncelleyen check.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarDuyuruRequest : BaseRequest
    {
        public string Duyuru { get; set; }

        public string Link { get; set; }

        public bool IsNotValid()
        {
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
