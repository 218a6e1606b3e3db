/*
 * A user groups request whose constructor sets the action to Permission and starts UserGroups as
 * an empty list of GroupMemberDto entries.
 */
using Zalbeno.Common.Enumerations;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserPermissionGroupsRequest : UserGroupsRequest
    {
        public UserPermissionGroupsRequest()
        {
            ActionName = PermissionTypeAction.Permission;
            UserGroups = new System.Collections.Generic.List<GroupMemberDto>();
        }
    }
}
