/*
 * Pages users, filtered by user group, permission group and active flag, and adds no permission
 * action of its own.
 */
using System.Runtime.Serialization;
using Zalbeno.Common.Models;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UsersRequest : PagedActionRequest
    {
        [DataMember]
        public string UserGroupPublicId { get; set; }

        [DataMember]
        public string PermissionGroupPublicId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
