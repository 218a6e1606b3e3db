/*
 * Request attaching a facility sketch file to a source, given by id, uid and name, with
 * ReferansTablo passed through.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class KaynakTesisKrokisiRequest : BaseRequest
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        public string ReferansTablo { get; set; }

        public bool IsNotValid()
        {
            // Neither DosyaUid nor KaynakUid is checked; only Uid and Guncelleyen are.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
