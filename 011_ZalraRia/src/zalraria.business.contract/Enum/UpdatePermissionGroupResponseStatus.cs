/*
 * Result codes for a permission group update; RequestNotValid is 5 here, not 3 as in several
 * sibling enums, so compare statuses by name rather than by number.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdatePermissionGroupResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] PermissionGroupNotExists = 3,
        [EnumMember] PermissionGroupExists = 4,
        [EnumMember] RequestNotValid = 5
    }
}
