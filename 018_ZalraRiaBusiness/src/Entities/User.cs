/*
 * Entity shapes for users, user groups, permission groups, the link rows that place users in
 * groups, and permission grants. Group membership lives only in the UserUserGroup and
 * UserPermissionGroup link rows. User groups form a tree through ParentId, which the data summary
 * walks in memory.
 */
using System;

namespace zalraria.business.Entities
{
    public class User
    {
        public long Id { get; set; }
        /// <summary>
        /// Int key of the company, matched against the int-cast CurrentCompanyId of requests.
        /// </summary>
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// First and last name are joined with a space to show a user.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ActiveLanguage { get; set; }
        public string ActiveTheme { get; set; }
        public string ActiveMenuId { get; set; }
        public string WelcomeUrl { get; set; }
        public string ImageUrl { get; set; }
        public string MobileNumber { get; set; }
        public string IdentityNumber { get; set; }
        public string Department { get; set; }
        public string Degree { get; set; }
        public DateTime? StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public DateTime? BornAt { get; set; }
        public string Extension { get; set; }
        public string Level1ManagerPublicId { get; set; }
        public string Level2ManagerPublicId { get; set; }
        public string Level3ManagerPublicId { get; set; }
        public string SpecificCode1 { get; set; }
        public string SpecificCode2 { get; set; }
        public string SpecificCode3 { get; set; }
        public string BuddyPublicId { get; set; }
        public bool IsAdmin { get; set; }
        /// <summary>
        /// Inactive users are left out of user lists.
        /// </summary>
        public bool IsActive { get; set; }
    }

    public class UserGroup
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Id of the parent group, null at a root; the tree walk expects it to name a group of the
        /// same company and to form no cycle.
        /// </summary>
        public long? ParentId { get; set; }
        public string ActiveMenuPublicId { get; set; }
        public string SpecificCode1 { get; set; }
        public string SpecificCode2 { get; set; }
        public string SpecificCode3 { get; set; }
        public string AdminPublicIds { get; set; }
        public bool IsSystem { get; set; }
        /// <summary>
        /// Inactive groups are still loaded to walk the tree, but are not listed.
        /// </summary>
        public bool IsActive { get; set; }
    }

    public class PermissionGroup
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// One row per membership of a user in a user group, so a user can be in several groups.
    /// </summary>
    public class UserUserGroup
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long UserGroupId { get; set; }
    }

    /// <summary>
    /// One row per membership of a user in a permission group.
    /// </summary>
    public class UserPermissionGroup
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long PermissionGroupId { get; set; }
    }

    // A grant to a user or a permission group: an action by name, or the record rights on a custom object.
    public class Permission
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public long? UserId { get; set; }
        public long? PermissionGroupId { get; set; }
        public string ActionName { get; set; }
        public long? CustomObjectId { get; set; }
        public bool IsAllowed { get; set; }
        public bool IsCreateAllowed { get; set; }
        public bool IsReadAllowed { get; set; }
        public bool IsReadDocumentsAllowed { get; set; }
        public bool IsDataExportsAllowed { get; set; }
        public bool IsReadDetailAllowed { get; set; }
        public bool IsUpdateAllowed { get; set; }
        public bool IsDeleteAllowed { get; set; }
    }
}
