/*
 * Returns api tokens as a PagedDto page of ApiTokenDto, unlike the plain array returned by
 * GetAllApiTokensResponse.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetApiTokensResponse : BaseResponse<GetApiTokensResponseStatus>
    {
        [DataMember]
        public PagedDto<ApiTokenDto> ApiTokens { get; set; }
    }
}
