/*
 * Carries a single UserGroupDto with a GetUserGroupResponseStatus Status and the inherited
 * Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUserGroupResponse : BaseResponse<GetUserGroupResponseStatus>
    {
        [DataMember]
        public UserGroupDto UserGroup { get; set; }
    }
}
