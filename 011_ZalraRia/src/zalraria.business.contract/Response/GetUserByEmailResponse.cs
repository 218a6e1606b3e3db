/*
 * Carries a single UserDto with a GetUserByEmailResponseStatus Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUserByEmailResponse : BaseResponse<GetUserByEmailResponseStatus>
    {
        [DataMember]
        public UserDto User { get; set; }
    }
}
