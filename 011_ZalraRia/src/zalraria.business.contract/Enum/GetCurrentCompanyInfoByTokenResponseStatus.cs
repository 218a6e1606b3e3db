/*
 * Outcome codes for resolving company info from a token, separating a missing token (3) from a
 * missing company (4).
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetCurrentCompanyInfoByTokenResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Uknown = 2,
        [EnumMember]
        TokenNotExist = 3,
        [EnumMember]
        CompanyNotExist = 4
    }
}
