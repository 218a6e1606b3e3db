/*
 * Bundles what a record query needs: the custom object info, a saved or ad hoc view filter, a sort
 * field and direction, and optional parent record context, on top of paging.
 */
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class QueryBuilderRequest : PagedRequest
    {
        [DataMember]
        public CustomObjectInfo CustomObjectInfo { get; set; }

        [DataMember]
        public ViewFilterDto ViewFilterDto { get; set; }

        [DataMember]
        public ViewFilterAdHocDto ViewFilterAdHocDto { get; set; }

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

        /// <summary>
        /// All three nested objects start non-null, so builders can read them without checks when
        /// the request is built in code.
        /// </summary>
        public QueryBuilderRequest()
        {
            CustomObjectInfo = new CustomObjectInfo();
            ViewFilterDto = new ViewFilterDto();
            ViewFilterAdHocDto = new ViewFilterAdHocDto();
        }
    }
}
