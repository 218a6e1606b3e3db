/*
 * Holds the counts of a bulk record update (succeeded, failed and total), together with the custom
 * object and view filter it ran against. It is a custom-object-secured request whose permission
 * type is fixed by the constructor.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class BulkUpdateLogRequest : BaseRequest, ISecureCustomObjectAction
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        /// <summary>
        /// The setter is private, so only this class's constructor assigns the permission type.
        /// </summary>
        [DataMember]
        public PermissionTypeCustomObject Type { get; private set; }

        [DataMember]
        public int SuccessCount { get; set; }

        [DataMember]
        public int ErrorCount { get; set; }

        [DataMember]
        public int RecordCount { get; set; }

        [DataMember]
        public bool IsAdHoc { get; set; }

        public BulkUpdateLogRequest()
        {
            Type = PermissionTypeCustomObject.RecordExport;
        }
    }
}
