/*
 * Returns a PagedDto page of UserDto entries with a GetUserGroupUsersResponseStatus Status and the
 * inherited Message.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUserGroupUsersResponse : BaseResponse<GetUserGroupUsersResponseStatus>
    {
        [DataMember]
        public PagedDto<UserDto> Users { get; set; }
    }
}
