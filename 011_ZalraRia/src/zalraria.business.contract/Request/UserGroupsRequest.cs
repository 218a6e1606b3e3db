/*
 * Request carrying a batch of group memberships, checked as the New action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.business.contract.Dto;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserGroupsRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public List<GroupMemberDto> UserGroups { get; set; }

        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        public UserGroupsRequest()
        {
            ActionName = PermissionTypeAction.New;
            UserGroups = new List<GroupMemberDto>();
        }

        /// <summary>
        /// Invalid when the list has no entries. The constructor's empty list keeps this call from
        /// hitting null on objects built in code, because Any throws on a null source.
        /// </summary>
        public bool IsNotValid()
        {
            return !UserGroups.Any();
        }
    }
}
