/*
 * Result codes for a permission-group membership check: success or an unspecified failure.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum IsUserInPermissionGroupResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2
    }
}
