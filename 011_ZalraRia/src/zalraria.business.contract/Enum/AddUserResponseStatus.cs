/*
 * Outcome codes for adding a user, five data contract members numbered 1 to 5; MaxUserCount is 4
 * in the change-status enum instead.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddUserResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unkown = 2,
        [EnumMember]
        RequestNotValid = 3,
        [EnumMember]
        UserAlreadyExist = 4,
        [EnumMember]
        MaxUserCount = 5
    }
}
