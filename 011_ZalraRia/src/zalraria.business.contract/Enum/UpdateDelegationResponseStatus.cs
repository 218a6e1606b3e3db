/*
 * Result codes for a delegation update; besides invalid and missing cases, it reports a
 * conflicting delegation and one that is already taken.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdateDelegationResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Uknown = 2,
        [EnumMember] RequestNotValid = 3,
        [EnumMember] DelegationNotFound = 4,
        [EnumMember] DelegationExist = 5,
        [EnumMember] DelegationAlreadyTaken = 6
    }
}
