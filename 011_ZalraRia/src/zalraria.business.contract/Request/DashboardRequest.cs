/*
 * Carries a dashboard's name, description, HTML body, script, default flag and active flag, under
 * the Dashboard permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    public class DashboardRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Html { get; set; }

        [DataMember]
        public string Script { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        public DashboardRequest()
        {
            // Dashboard is assigned only here, and the private setter keeps outside code from
            // changing it.
            ActionName = PermissionTypeAction.Dashboard;
        }
    }
}
