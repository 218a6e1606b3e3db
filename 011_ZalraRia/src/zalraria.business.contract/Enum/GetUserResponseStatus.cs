/*
 * Result codes for fetching one user, with a distinct code when no user matches the request.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// GetUserResponseStatus
    /// </summary>
    [DataContract]
    public enum GetUserResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] UserNotFound = 3
    }
}
