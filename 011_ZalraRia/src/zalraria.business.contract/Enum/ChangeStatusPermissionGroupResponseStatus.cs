/*
 * Outcome codes for changing a permission group's status; PermissionGroupNotExists is 3, as in the
 * delete enum.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ChangeStatusPermissionGroupResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        PermissionGroupNotExists = 3
    }
}
