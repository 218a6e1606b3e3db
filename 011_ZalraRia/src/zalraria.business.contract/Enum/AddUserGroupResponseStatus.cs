/*
 * Outcome codes for adding a user group; UserGroupExists is 3 and RequestNotValid 4, so numbers do
 * not line up with sibling enums.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddUserGroupResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        UserGroupExists = 3,
        [EnumMember]
        RequestNotValid = 4
    }
}
