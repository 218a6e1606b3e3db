/*
 * Extends PagedRequest with a free-text Query string.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DataSummaryRequest : PagedRequest
    {
        [DataMember]
        public string Query { get; set; }
    }
}
