/*
 * Carries integration settings for a custom object (application, description and active flag) plus
 * paging and a text query, under the integration-manage permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class IntegrationInfoRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public Enum.IntegrationApplications IntegrationApplication { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public IntegrationInfoRequest()
        {
            // Defaults the application, so a request that never sets one still names a concrete
            // value; callers targeting another application overwrite it.
            IntegrationApplication = Enum.IntegrationApplications.LogoGo;
            ActionName = PermissionTypeAction.IntegrationInfoManage;
        }
    }
}
