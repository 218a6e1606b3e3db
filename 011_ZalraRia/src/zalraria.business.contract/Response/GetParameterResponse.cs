/*
 * Carries a single CompanyParameterDto with a GetParameterResponseStatus Status and the inherited
 * Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetParameterResponse : BaseResponse<GetParameterResponseStatus>
    {
        [DataMember]
        public CompanyParameterDto Parameter { get; set; }
    }
}
