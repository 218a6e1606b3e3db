/*
 * Paged request for users of the company given by FilteredCompanyId, which sets Users through the
 * base class's ActionName.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyUsersByIdRequest : PagedActionRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        public int FilteredCompanyId { get; set; }

        public CompanyUsersByIdRequest()
        {
            ActionName = Zalbeno.Common.Enumerations.PermissionTypeAction.Users;
        }
    }
}
