/*
 * Returns api tokens as a plain ApiTokenDto array with a GetAllApiTokensResponseStatus Status,
 * unlike the paged GetApiTokensResponse.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetAllApiTokensResponse : BaseResponse<GetAllApiTokensResponseStatus>
    {
        [DataMember]
        public ApiTokenDto[] ApiTokens { get; set; }
    }
}
