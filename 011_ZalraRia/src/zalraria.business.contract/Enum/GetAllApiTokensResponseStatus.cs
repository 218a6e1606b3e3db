/*
 * Two outcome codes for listing all API tokens: Success and Unknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetAllApiTokensResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2
    }
}
