/*
 * Group-membership batch checked as SecurityControl instead of New. It replaces the base's empty
 * list with another empty one, so UserGroups starts empty either way.
 */
using Zalbeno.Common.Enumerations;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;


namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserUserGroupsRequest: UserGroupsRequest
    {
        public UserUserGroupsRequest()
        {
            ActionName = PermissionTypeAction.SecurityControl;
            UserGroups =new System.Collections.Generic.List<GroupMemberDto>();

        }
    }
}
