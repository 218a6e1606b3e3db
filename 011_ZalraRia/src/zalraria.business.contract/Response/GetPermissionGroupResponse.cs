/*
 * Carries a single PermissionGroupDto with a GetPermissionGroupResponseStatus Status and the
 * inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetPermissionGroupResponse : BaseResponse<GetPermissionGroupResponseStatus>
    {
        [DataMember]
        public PermissionGroupDto PermissionGroup { get; set; }
    }
}
