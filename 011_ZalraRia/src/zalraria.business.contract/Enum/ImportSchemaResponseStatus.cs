/*
 * Result codes for a schema import, distinguishing a missing user from a missing company.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ImportSchemaResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] UserNotFound = 3,
        [EnumMember] CompanyNotFound = 4
    }
}
