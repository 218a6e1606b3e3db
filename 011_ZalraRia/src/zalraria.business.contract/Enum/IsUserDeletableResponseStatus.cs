/*
 * Result codes for checking whether a user can be deleted, with a user-not-found code.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum IsUserDeletableResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Uknown = 2,
        [EnumMember] UserNotFound = 3
    }
}
