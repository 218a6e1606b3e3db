/*
 * Paged request with ordering and parent settings: OrderingFieldPublicId and IsAscending choose
 * the sort, and ParentRecordId with ParentFieldPublicId name a parent record and field.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FilteredRequest : PagedRequest
    {
        [DataMember]
        public string OrderingFieldPublicId { get; set; }

        [DataMember]
        public bool IsAscending { get; set; }

        [DataMember]
        public bool IsAdHoc { get; set; }

        [DataMember]
        public string ParentRecordId { get; set; }

        [DataMember]
        public string ParentFieldPublicId { get; set; }

        [DataMember]
        public bool IsTableRelation { get; set; }
    }
}
