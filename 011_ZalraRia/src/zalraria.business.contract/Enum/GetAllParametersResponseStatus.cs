/*
 * Two outcome codes for listing all parameters, Success 1 and Unknown 2, as a data contract.
 */
using System.Runtime.Serialization;
using zalraria.business.contract.Request;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetAllParametersResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2
    }
}
