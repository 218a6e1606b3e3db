/*
 * Returns CompanyParameterDto items as a plain array with a GetAllParametersResponseStatus Status,
 * unlike the paged GetParametersResponse.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetAllParametersResponse : BaseResponse<GetAllParametersResponseStatus>
    {
        [DataMember]
        public CompanyParameterDto[] Parameters { get; set; }
    }
}
