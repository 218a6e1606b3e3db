/*
 * Result codes for a group membership check, reporting separately whether the user or the group is
 * missing.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum IsUserInGroupResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] UserNotExists = 3,
        [EnumMember] UserGroupNotExists = 4
    }
}
