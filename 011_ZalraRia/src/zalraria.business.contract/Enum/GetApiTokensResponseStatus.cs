/*
 * Two outcome codes for fetching API tokens: Success 1 and Unknown 2.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetApiTokensResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2
    }
}
