/*
 * Carries a single CompanyDto with a GetCompanyResponseStatus Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetCompanyResponse : BaseResponse<GetCompanyResponseStatus>
    {
        [DataMember]
        public CompanyDto Company { get; set; }
    }
}
