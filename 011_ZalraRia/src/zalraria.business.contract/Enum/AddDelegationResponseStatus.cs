/*
 * Outcome codes for adding a delegation, sent as a data contract; an unset field reads 0, which
 * names no member.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddDelegationResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unkown = 2,
        [EnumMember]
        RequestNotValid = 3,
        [EnumMember]
        DelegationAlreadyExist = 4
    }
}
