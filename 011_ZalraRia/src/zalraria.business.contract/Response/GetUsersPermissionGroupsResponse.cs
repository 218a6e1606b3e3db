/*
 * Returns PermissionGroupDto entries as a plain array rather than a page, with a
 * GetUsersPermissionGroupsResponseStatus Status.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUsersPermissionGroupsResponse : BaseResponse<GetUsersPermissionGroupsResponseStatus>
    {
        [DataMember]
        public PermissionGroupDto[] PermissionGroups { get; set; }
    }
}
