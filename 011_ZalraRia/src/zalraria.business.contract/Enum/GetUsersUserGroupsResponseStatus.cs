/*
 * Result codes for listing a user's user groups, with a code for when none are found.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetUsersUserGroupsResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] GroupsNotFound = 3
    }
}
