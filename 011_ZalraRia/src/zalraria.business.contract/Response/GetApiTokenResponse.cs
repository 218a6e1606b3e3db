/*
 * Carries a single ApiTokenDto with a GetApiTokenResponseStatus Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetApiTokenResponse : BaseResponse<GetApiTokenResponseStatus>
    {
        [DataMember]
        public ApiTokenDto ApiToken { get; set; }
    }
}
