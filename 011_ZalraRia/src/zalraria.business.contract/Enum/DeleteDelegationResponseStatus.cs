/*
 * Outcome codes for deleting a delegation, four data contract members; DelegationNotFound is 3 and
 * DelegationCanBeDeleted 4.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum DeleteDelegationResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Uknown = 2,
        [EnumMember]
        DelegationNotFound = 3,
        [EnumMember]
        DelegationCanBeDeleted = 4
    }
}
