/*
 * Extends PagedActionRequest with a free-text Query string.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DataSummaryActionRequest : PagedActionRequest
    {
        [DataMember]
        public string Query { get; set; }
    }
}
