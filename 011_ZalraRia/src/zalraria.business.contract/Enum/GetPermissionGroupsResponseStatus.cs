/*
 * Result codes for listing permission groups, limited to success or an unspecified failure.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetPermissionGroupsResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2
    }
}
