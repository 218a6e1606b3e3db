/*
 * Outcome codes for changing a user's status; MaxUserCount here is 4, not the 5 used when adding.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ChangeStatusUserResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        UserNotExists = 3,
        [EnumMember]
        MaxUserCount = 4
    }
}
