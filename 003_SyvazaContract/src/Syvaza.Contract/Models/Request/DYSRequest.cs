/*
 * Carries an approval request for an application: approval type, certificate number, the item to
 * approve by id, uid and name, the file owner and the laboratory.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class DYSRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public int OnayTipiId { get; set; }
        public string OnayTipi { get; set; }
        public string BelgeNumarasi { get; set; }

        public int OnaylanacakId { get; set; }
        public string OnaylanacakUid { get; set; }
        public string OnaylanacakAdi { get; set; }


        public int DosyaSorumlusuId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string Laboratuvar { get; set; }
        public string Aciklama { get; set; }


        /// <summary>
        /// Only Uid and Guncelleyen are checked, so OnaylanacakId = 0 or an empty OnaylanacakUid
        /// still passes.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }

}
