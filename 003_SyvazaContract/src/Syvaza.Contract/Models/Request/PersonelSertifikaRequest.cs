/*
 * Request attaching a certificate file to a staff member, given by id, uid and name, or flagging
 * that file as deleted.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class PersonelSertifikaRequest : BaseRequest
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public int PersonelId { get; set; }
        public string PersonelUid { get; set; }
        public string Personel { get; set; }
        public string ReferansTablo { get; set; }
        public bool IsDeleted { get; set; }

        public bool IsNotValid()
        {
            // IsDeleted is ignored by the check, so any request, deleting or not, needs a Uid
            // accepted by IsNotUid and a Guncelleyen of 1 or more.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
