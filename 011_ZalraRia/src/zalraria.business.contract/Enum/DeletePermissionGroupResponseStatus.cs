/*
 * Outcome codes for deleting a permission group, three data contract members numbered 1 to 3.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum DeletePermissionGroupResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        PermissionGroupNotExists = 3
    }
}
