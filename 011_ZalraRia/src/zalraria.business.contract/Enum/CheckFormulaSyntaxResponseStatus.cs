/*
 * Two outcome codes for a formula syntax check: Success 1, Unknown 2.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum CheckFormulaSyntaxResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2
    }
}
