/*
 * Request naming laboratory staff, by id, uid and name, offered under a cooperation referenced by
 * ReferansUid, together with their laboratory.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class IsbirligiLaboratuvarPersoneliRequest : BaseRequest
    {
        public string ReferansUid { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }

        public bool IsNotValid()
        {
            // Validity depends only on Uid and Guncelleyen, not on ReferansUid or the laboratory
            // fields.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
