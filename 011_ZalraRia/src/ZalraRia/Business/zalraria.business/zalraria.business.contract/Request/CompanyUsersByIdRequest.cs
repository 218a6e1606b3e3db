using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyUsersByIdRequest : PagedActionRequest, Argeset.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public int FilteredCompanyId { get; set; }

        public CompanyUsersByIdRequest()
        {
            ActionName = Argeset.Common.Enumerations.PermissionTypeAction.Users;
        }
    }
}
