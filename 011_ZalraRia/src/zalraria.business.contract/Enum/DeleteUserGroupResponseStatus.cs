/*
 * Outcome codes for deleting a user group; UserGroupNotExists is 3, after Success and Unknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum DeleteUserGroupResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        UserGroupNotExists = 3
    }
}
