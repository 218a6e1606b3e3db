/*
 * Carries a CurrentUser object with a GetCurrentUserInfoResponseStatus Status and the inherited
 * Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetCurrentUserInfoResponse : BaseResponse<GetCurrentUserInfoResponseStatus>
    {
        [DataMember]
        public CurrentUser CurrentUser { get; set; }
    }
}
