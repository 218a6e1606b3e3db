/*
 * Outcome codes for changing a user group's status; UserGroupNotExists is 3, matching the
 * delete-user-group enum.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ChangeStatusUserGroupResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        UserGroupNotExists = 3
    }
}
