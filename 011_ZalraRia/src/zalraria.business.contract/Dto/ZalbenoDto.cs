/*
 * Defines the data-contract shapes for users, user groups, the current session user, user log
 * entries, validation rules and view filters. They have no methods, only properties.
 * DataContractSerializer sends only [DataMember] properties, and each goes under its property
 * name, so renaming one changes the payload other parties expect. Every class except CurrentUser
 * derives from BaseDto, directly or through UserDto. CurrentUser gathers a user's profile,
 * company, menu, group and permission data into one object. Several constructors create empty
 * collections up front, so code that builds these objects with new can add to them at once without
 * null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Dto
{
    /// <summary>
    /// A flat user profile. The three manager levels and the three specific codes are plain
    /// strings, so their content and format are set by whatever fills them, not by this class.
    /// </summary>
    [DataContract]
    public class UserDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        /// <summary>
        /// CompanyId is a non-nullable int, so a profile with no company set carries 0 rather than
        /// null.
        /// </summary>
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public string ActiveLanguage { get; set; }
        [DataMember]
        public string ActiveTheme { get; set; }
        [DataMember]
        public string ActiveMenuId { get; set; }
        [DataMember]
        public string ActiveMenuName { get; set; }
        [DataMember]
        public bool IsAdmin { get; set; }
        [DataMember]
        public string WelcomeUrl { get; set; }
        [DataMember]
        public string MobileNumber { get; set; }
        [DataMember]
        public string IdentityNumber { get; set; }
        [DataMember]
        public string Department { get; set; }
        [DataMember]
        public string Degree { get; set; }
        /// <summary>
        /// Nullable dates let an unset start, end or birth date serialize as null, rather than as
        /// DateTime.MinValue, which a plain DateTime would hold by default.
        /// </summary>
        [DataMember]
        public DateTime? StartedAt { get; set; }
        [DataMember]
        public DateTime? EndedAt { get; set; }
        [DataMember]
        public DateTime? BornAt { get; set; }
        [DataMember]
        public string Extension { get; set; }
        [DataMember]
        public string Level1Manager { get; set; }
        [DataMember]
        public string Level2Manager { get; set; }
        [DataMember]
        public string Level3Manager { get; set; }
        [DataMember]
        public string SpecificCode1 { get; set; }
        [DataMember]
        public string SpecificCode2 { get; set; }
        [DataMember]
        public string SpecificCode3 { get; set; }
        [DataMember]
        public string Buddy { get; set; }
        /// <summary>
        /// Delegation is a flag plus an id pair. DelegationUserId is a non-nullable long, so it
        /// reads 0 when it was never set, whatever the flag says.
        /// </summary>
        [DataMember]
        public bool IsDelegationModeOn { get; set; }
        [DataMember]
        public long DelegationUserId { get; set; }
        [DataMember]
        public string DelegationUserPublicId { get; set; }
    }

    /// <summary>
    /// Groups form a hierarchy through ParentId, where null means no parent. ParentName and
    /// ParentPublicId copy the parent's details, so a reader has them without a second lookup.
    /// </summary>
    [DataContract]
    public class UserGroupDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public bool IsSystem { get; set; }
        [DataMember]
        public long? ParentId { get; set; }
        [DataMember]
        public string ParentName { get; set; }
        [DataMember]
        public string ParentPublicId { get; set; }
        /// <summary>
        /// The admin names, public ids and ids are each one string rather than a list, so splitting
        /// or matching them up is left to the code that fills and reads them.
        /// </summary>
        [DataMember]
        public string AdminNames { get; set; }
        [DataMember]
        public string AdminPublicIds { get; set; }
        [DataMember]
        public string AdminIds { get; set; }
        [DataMember]
        public string SpecificCode1 { get; set; }
        [DataMember]
        public string SpecificCode2 { get; set; }
        [DataMember]
        public string SpecificCode3 { get; set; }
    }

    /// <summary>
    /// Does not derive from BaseDto, so it declares its own Id and PublicId. It holds one user's
    /// profile together with company, menu, group and permission data.
    /// </summary>
    [DataContract]
    public class CurrentUser
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool IsAuthenticated { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }

        [DataMember]
        public string ActiveMenuId { get; set; }
        
        [DataMember]
        public string ActiveLanguage { get; set; }

        [DataMember]
        public string ActiveTheme { get; set; }

        /// <summary>
        /// Preset by the constructor to an empty CurrentCompany, so reading Company on a newly
        /// built instance does not give null.
        /// </summary>
        [DataMember]
        public CurrentCompany Company { get; set; }

        /// <summary>
        /// The menu, group and permission lists are preset empty by the constructor, so a user with
        /// no rights has empty lists rather than null.
        /// </summary>
        [DataMember]
        public List<MenuItemDto> ActiveMenuItems { get; set; }

        [DataMember]
        public List<UserGroupDto> UserGroups { get; set; }

        [DataMember]
        public List<PermissionGroupDto> PermissionGroups { get; set; }

        [DataMember]
        public string WelcomeUrl { get; set; }

        [DataMember]
        public List<string> PermissionsOfActions { get; set; }

        /// <summary>
        /// Custom-object permissions are kept as structured CustomObjectPermissionInfo entries,
        /// while action permissions are plain strings.
        /// </summary>
        [DataMember]
        public List<CustomObjectPermissionInfo> PermissionsOfCustomObjects { get; set; }

        [DataMember]
        public string Level1Manager { get; set; }

        [DataMember]
        public string Level2Manager { get; set; }

        [DataMember]
        public string Level3Manager { get; set; }

        [DataMember]
        public string SpecificCode1 { get; set; }

        [DataMember]
        public string SpecificCode2 { get; set; }

        [DataMember]
        public string SpecificCode3 { get; set; }

        [DataMember]
        public string Buddy { get; set; }

        [DataMember]
        public bool IsDelegationModeOn { get; set; }

        [DataMember]
        public long DelegationUserId { get; set; }

        [DataMember]
        public string DelegationUserPublicId { get; set; }

        [DataMember]
        public bool IsHaveMoreCompanies { get; set; }

        [DataMember]
        public string Degree { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }

        [DataMember]
        public string IdentityNumber { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string Extension { get; set; }

        /// <summary>
        /// Fills every collection and Company so callers can add straight away.
        /// DataContractSerializer does not run this constructor when it deserializes, so a member
        /// missing from the incoming payload is still null there.
        /// </summary>
        public CurrentUser()
        {
            ActiveMenuItems = new List<MenuItemDto>();
            Company = new CurrentCompany();
            PermissionGroups = new List<PermissionGroupDto>();
            UserGroups = new List<UserGroupDto>();
            PermissionsOfActions = new List<string>();
            PermissionsOfCustomObjects = new List<CustomObjectPermissionInfo>();
        }
    }

    /// <summary>
    /// Pairs the profile fields of the user given by UserId and UserPublicId with LogUser,
    /// RequestFrom and LogType data. RequestFrom and LogType each come as an int id and a text
    /// form.
    /// </summary>
    [DataContract]
    public class UserLogDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public long UserId { get; set; }

        [DataMember]
        public string UserPublicId { get; set; }

        /// <summary>
        /// UserIsActive is its own field, separate from anything BaseDto may hold, so it describes
        /// the logged user rather than the log entry.
        /// </summary>
        [DataMember]
        public bool UserIsActive { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string ActiveLanguage { get; set; }

        [DataMember]
        public string ActiveTheme { get; set; }

        [DataMember]
        public string ActiveMenuId { get; set; }

        [DataMember]
        public string WelcomeUrl { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }

        [DataMember]
        public string IdentityNumber { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string Degree { get; set; }

        [DataMember]
        public DateTime? StartedAt { get; set; }

        [DataMember]
        public DateTime? EndedAt { get; set; }

        [DataMember]
        public DateTime? BornAt { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public string Level1Manager { get; set; }

        [DataMember]
        public string Level2Manager { get; set; }

        [DataMember]
        public string Level3Manager { get; set; }

        [DataMember]
        public string SpecificCode1 { get; set; }

        [DataMember]
        public string SpecificCode2 { get; set; }

        [DataMember]
        public string SpecificCode3 { get; set; }

        [DataMember]
        public string Buddy { get; set; }

        /// <summary>
        /// The int id and the text of the request source are separate members, and nothing here
        /// keeps them in step.
        /// </summary>
        [DataMember]
        public int RequestFromId { get; set; }

        [DataMember]
        public string RequestFrom { get; set; }

        [DataMember]
        public string LogUserPublicId { get; set; }

        [DataMember]
        public string LogUserName { get; set; }

        /// <summary>
        /// The user's group and permission-group memberships are flattened into strings, one for
        /// public ids and one for names, rather than kept as lists.
        /// </summary>
        [DataMember]
        public string UserGroupPublicIds { get; set; }

        [DataMember]
        public string UserGroupNames { get; set; }

        [DataMember]
        public string PermissionGroupPublicIds { get; set; }

        /// <summary>
        /// The serialized member name is the property name exactly as spelled, so correcting the
        /// spelling changes the wire contract for every client.
        /// </summary>
        [DataMember]
        public string PermisionGroupNames { get; set; }

        [DataMember]
        public bool IsPasswordChange { get; set; }

        [DataMember]
        public int LogTypeId { get; set; }

        [DataMember]
        public string LogType { get; set; }

        /// <summary>
        /// UpdatedAt is a non-nullable DateTime, unlike the nullable profile dates, so an unset
        /// value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime UpdatedAt { get; set; }
    }

    /// <summary>
    /// Inherits every data member of UserDto. DataContractSerializer accepts the inheritance
    /// because UserDto also carries [DataContract].
    /// </summary>
    [DataContract]
    public class UserWithGroupsDto : UserDto
    {
        /// <summary>
        /// Both dictionaries map string keys to string values. What the keys and values hold is
        /// decided by the code that fills them.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> UserGroups { get; set; }
        [DataMember]
        public Dictionary<string, string> PermissionGroups { get; set; }

        /// <summary>
        /// Creates both dictionaries empty. As with CurrentUser, deserialization skips this
        /// constructor, so a dictionary missing from the payload stays null.
        /// </summary>
        public UserWithGroupsDto()
        {
            PermissionGroups = new Dictionary<string, string>();
            UserGroups = new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// Ties a formula string and an error text to a custom object, naming the object by both public
    /// id and name.
    /// </summary>
    [DataContract]
    public class ValidationRuleDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string CustomObjectName { get; set; }

        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string ErrorText { get; set; }

        /// <summary>
        /// DataContractSerializer writes enum values by member name, so renaming a ValidationTypes
        /// member changes what is sent.
        /// </summary>
        [DataMember]
        public zalraria.business.contract.Enum.ValidationTypes ValidationType { get; set; }
    }

    /// <summary>
    /// Carries a ViewFilterDto together with its own HasCriteria, CriteriaExpression and Criterias,
    /// so these criteria are held apart from the criteria inside ViewFilter.
    /// </summary>
    public class ViewFilterAdHocDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public bool HasCriteria { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        /// <summary>
        /// Preset empty by the constructor, so criteria can be added without a null check.
        /// </summary>
        [DataMember]
        public List<Zalbeno.Common.Models.Criteria> Criterias { get; set; }

        [DataMember]
        public ViewFilterDto ViewFilter { get; set; }

        public ViewFilterAdHocDto()
        {
            Criterias = new List<Zalbeno.Common.Models.Criteria>();
        }
    }

    /// <summary>
    /// A saved list view over a custom object. Every Is...Active switch is a plain bool, so a
    /// filter built with new has all of them false until they are set.
    /// </summary>
    [DataContract]
    public class ViewFilterDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string CustomObjectName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsDefaultFilter { get; set; }

        [DataMember]
        public bool HasCriteria { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        [DataMember]
        public bool IsSystemFilter { get; set; }

        /// <summary>
        /// The ordering field is named by public id and by name, and IsAscending sets the
        /// direction.
        /// </summary>
        [DataMember]
        public string OrderingFieldPublicId { get; set; }

        [DataMember]
        public string OrderingFieldName { get; set; }

        [DataMember]
        public bool IsAscending { get; set; }

        [DataMember]
        public bool IsPageFilterCollapsed { get; set; }

        [DataMember]
        public bool IsEditInlineOn { get; set; }

        [DataMember]
        public bool IsDetailButtonActive { get; set; }

        [DataMember]
        public bool IsActiveButtonActive { get; set; }

        [DataMember]
        public bool IsDeleteButtonActive { get; set; }

        [DataMember]
        public bool IsEditButtonActive { get; set; }

        [DataMember]
        public bool IsFilterSearchBoxActive { get; set; }

        [DataMember]
        public bool IsInstantFilterActive { get; set; }

        [DataMember]
        public bool IsKanbanButtonActive { get; set; }

        [DataMember]
        public bool IsCalendarButtonActive { get; set; }

        [DataMember]
        public bool IsMapButtonActive { get; set; }

        [DataMember]
        public bool IsExportButtonActive { get; set; }

        [DataMember]
        public bool IsBulkProcessButtonActive { get; set; }

        [DataMember]
        public bool IsNewButtonActive { get; set; }

        [DataMember]
        public bool IsEditInlineButtonActive { get; set; }

        /// <summary>
        /// IsRunOnReportDb is one more bool, so it is false unless it is set.
        /// </summary>
        [DataMember]
        public bool IsRunOnReportDb { get; set; }

        [DataMember]
        public List<Zalbeno.Common.Models.Criteria> Criterias { get; set; }

        /// <summary>
        /// VisibleFields and Criterias are preset empty by the constructor.
        /// </summary>
        [DataMember]
        public List<FieldDto> VisibleFields { get; set; }

        public ViewFilterDto()
        {
            Criterias = new List<Zalbeno.Common.Models.Criteria>();
            VisibleFields = new List<FieldDto>();
        }

    }

    /// <summary>
    /// Links a view filter, a custom object and a field, each by its long id and its public id, and
    /// adds a Width and an Align text for display.
    /// </summary>
    [DataContract]
    public class ViewFilterFieldDto : Zalbeno.Common.Models.BaseDto
    {
        [DataMember]
        public long ViewFilterId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public long FieldId { get; set; }

        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public string Align { get; set; }
    }

    /// <summary>
    /// Like ViewFilterAdHocDto but without HasCriteria or CriteriaExpression: only a criteria list
    /// and the ViewFilter it goes with.
    /// </summary>
    public class ViewFilterPageCriteriaDto : Zalbeno.Common.Models.BaseDto
    {

        [DataMember]
        public List<Zalbeno.Common.Models.Criteria> Criterias { get; set; }

        [DataMember]
        public ViewFilterDto ViewFilter { get; set; }

        /// <summary>
        /// Presets Criterias empty. ViewFilter is left null until it is set.
        /// </summary>
        public ViewFilterPageCriteriaDto()
        {
            Criterias = new List<Zalbeno.Common.Models.Criteria>();
        }
    }
}
