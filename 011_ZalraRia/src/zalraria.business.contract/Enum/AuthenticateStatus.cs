/*
 * Authentication outcome codes as a data contract; values start at 1, so 0 matches none.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AuthenticateStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        UserNotFound = 3
    }
}
