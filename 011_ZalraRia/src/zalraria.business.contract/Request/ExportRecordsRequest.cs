/*
 * Asks for a custom object's records in a chosen export format, filtered by a view filter or ad
 * hoc flag and sorted by one field in either direction. Optional parent record and field ids and a
 * value can also be sent. The constructor fixes record export as the permission type.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ExportRecordsRequest : BaseRequest, ISecureCustomObjectAction
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        /// <summary>
        /// The setter is private, so callers cannot replace the constructor's value.
        /// </summary>
        [DataMember]
        public PermissionTypeCustomObject Type { get; private set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public string OrderingFieldPublicId { get; set; }

        [DataMember]
        public bool IsAscending { get; set; }

        [DataMember]
        public ExportFormat ExportFormat { get; set; }

        [DataMember]
        public string ParentRecordId { get; set; }

        [DataMember]
        public string ParentFieldPublicId { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public bool IsAdHoc { get; set; }

        public ExportRecordsRequest()
        {
            Type = PermissionTypeCustomObject.RecordExport;
        }
    }
}
