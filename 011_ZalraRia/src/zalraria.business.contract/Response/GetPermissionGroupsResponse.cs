/*
 * Returns a PagedDto page of PermissionGroupDto entries with a GetPermissionGroupsResponseStatus
 * Status and the inherited Message.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetPermissionGroupsResponse : BaseResponse<GetPermissionGroupsResponseStatus>
    {
        [DataMember]
        public PagedDto<PermissionGroupDto> PermissionGroups { get; set; }
    }
}
