/*
 * Adds a query string and an IsAddFake flag to the paged request base.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DataSummaryOperatorRequest : PagedActionRequest
    {
        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public bool IsAddFake { get; set; }
    }
}
