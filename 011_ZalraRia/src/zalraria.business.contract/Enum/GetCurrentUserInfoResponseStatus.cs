/*
 * Outcome codes for fetching current user info; UserPublicIdNotValid is 3 after Success and
 * Uknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetCurrentUserInfoResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Uknown = 2,
        [EnumMember]
        UserPublicIdNotValid = 3
    }
}
