/*
 * Result codes for a user update, covering an invalid request, a missing user, an existing user
 * and MaxUserCount.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdateUserResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Uknown = 2,
        [EnumMember] RequestNotValid = 3,
        [EnumMember] UserNotFound = 4,
        [EnumMember] UserExist = 5,
        [EnumMember] MaxUserCount = 6
    }
}
