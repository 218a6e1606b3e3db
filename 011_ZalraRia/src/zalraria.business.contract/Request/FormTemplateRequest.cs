/*
 * Carries form template lookups for a custom object: a template id or record id, or a paged text
 * query. Record-manage is fixed as the permission type.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FormTemplateRequest : BaseRequest, ISecureCustomObjectAction
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string RecordPublicId { get; set; }

        /// <summary>
        /// The paging values have no defaults here, so both start at zero unless the caller sets
        /// them.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public PermissionTypeCustomObject Type { get; private set; }

        public FormTemplateRequest()
        {
            Type = PermissionTypeCustomObject.RecordManage;
        }
    }
}
