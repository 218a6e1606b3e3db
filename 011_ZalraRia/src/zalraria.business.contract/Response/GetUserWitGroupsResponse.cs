/*
 * Returns a PagedDto page of UserWithGroupsDto but reuses GetUsersResponseStatus, the same status
 * enum used by GetUsersResponse.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUserWitGroupsResponse : BaseResponse<GetUsersResponseStatus>
    {
        [DataMember]
        public PagedDto<UserWithGroupsDto> Users { get; set; }
    }
}
