/*
 * Result codes for updating a user's welcome URL, with codes for an invalid request and a missing
 * user.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdateWelcomeUrlResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Uknown = 2,
        [EnumMember] RequestNotValid = 3,
        [EnumMember] UserNotFound = 4
        
    }
}
