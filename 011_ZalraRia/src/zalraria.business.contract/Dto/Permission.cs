/*
 * Data contracts for permission groups, permissions, group members and menus; none adds a member
 * to BaseDto.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class PermissionGroupDto : BaseDto
    {
    }

    [DataContract]
    public class PermissionDto : BaseDto
    {
    }

    [DataContract]
    public class GroupMemberDto : BaseDto
    {
    }

    [DataContract]
    public class MenuDto : BaseDto
    {
    }

    [DataContract]
    public class MenuItemDto : BaseDto
    {
    }
}
