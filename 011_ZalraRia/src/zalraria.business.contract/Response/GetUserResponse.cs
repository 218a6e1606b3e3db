/*
 * Carries a single UserDto with a GetUserResponseStatus Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUserResponse : BaseResponse<GetUserResponseStatus>
    {
        [DataMember]
        public UserDto User { get; set; }
    }
}
