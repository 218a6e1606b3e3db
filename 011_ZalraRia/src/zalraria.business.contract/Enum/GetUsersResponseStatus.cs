/*
 * Result codes for listing users: success or an unspecified failure.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetUsersResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2
    }
}
