/*
 * Paged item request narrowed to one record and one view filter, plus a free-text query; paging
 * and the Item permission type come from its bases.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class LookupSummaryRequest : PagedRequest
    {
        [DataMember]
        public string RecordPublicId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public string Query { get; set; }
    }
}
