/*
 * Carries a CurrentCompany object together with a GetCurrentCompanyInfoByTokenResponseStatus
 * Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetCurrentCompanyInfoByTokenResponse : BaseResponse<GetCurrentCompanyInfoByTokenResponseStatus>
    {
        [DataMember]
        public CurrentCompany CurrentCompany { get; set; }
    }
}
