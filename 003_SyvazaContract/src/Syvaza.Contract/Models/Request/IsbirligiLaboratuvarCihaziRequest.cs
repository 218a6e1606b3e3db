/*
 * Request naming a laboratory device, by id, uid and name, offered under a cooperation referenced
 * by ReferansUid, together with its owning laboratory.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class IsbirligiLaboratuvarCihaziRequest : BaseRequest
    {
        public string ReferansUid { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        public string LaboratuvarCihazi { get; set; }

        public bool IsNotValid()
        {
            // Validity depends only on Uid and Guncelleyen, not on ReferansUid or the laboratory
            // fields.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
