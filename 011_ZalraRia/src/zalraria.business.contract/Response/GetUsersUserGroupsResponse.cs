/*
 * Returns UserGroupDto entries as a plain array rather than a page, with a
 * GetUsersUserGroupsResponseStatus Status.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetUsersUserGroupsResponse : BaseResponse<GetUsersUserGroupsResponseStatus>
    {
        [DataMember]
        public UserGroupDto[] UserGroups { get; set; }
    }
}
