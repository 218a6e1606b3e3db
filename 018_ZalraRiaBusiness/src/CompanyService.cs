/*
 * Serves company, user and group data from a ZalraRiaDbContext. It resolves a company from an API
 * token, reads and pages users, user groups and permission groups, adds and updates users, and
 * adds user groups. User and group lookups filter on the request's company id, narrowed to int.
 * List methods build a filtered query, order it and hand it to Page, which returns the total count
 * with one page of rows; the ToDto overloads then copy entities into response objects. User writes
 * save the user first, then call SetGroups, which replaces group links and saves again. Expected
 * misses come back as a Status value on the response.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace zalraria.business
{
    /// <summary>
    /// Holds one context for its whole lifetime. Every method reads through it, and the write
    /// methods call SaveChanges on it themselves.
    /// </summary>
    public class CompanyService : ICompanyService
    {
        /// <summary>
        /// Shared by all methods. Entities loaded through it stay tracked, so edits made to them,
        /// such as the token's UsageCount, are written by the next SaveChanges.
        /// </summary>
        private readonly ZalraRiaDbContext _context;

        public CompanyService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Resolves the company behind an API token in two lookups, each with its own failure
        /// status: first the token, then the company it points to.
        /// </summary>
        public GetCurrentCompanyInfoByTokenResponse GetCurrentCompanyInfoByToken(AuthenticateRequest request)
        {
            var response = new GetCurrentCompanyInfoByTokenResponse();
            // Only active tokens match, and the token key is compared with the request's PublicId.
            var token = _context.ApiTokens.FirstOrDefault(x => x.TokenKey == request.PublicId && x.IsActive);
            if (token == null)
            {
                response.Status = GetCurrentCompanyInfoByTokenResponseStatus.TokenNotExist;
                return response;
            }

            // An inactive company is reported as CompanyNotExist, exactly like a missing one.
            var company = _context.Companies.FirstOrDefault(x => x.Id == token.CompanyId && x.IsActive);
            if (company == null)
            {
                response.Status = GetCurrentCompanyInfoByTokenResponseStatus.CompanyNotExist;
                return response;
            }

            // UsageCount is raised and saved only after both checks pass, so rejected lookups
            // leave the count unchanged.
            token.UsageCount++;
            _context.SaveChanges();

            // CustomObjects holds the company's active custom objects keyed by PublicId. ToList
            // loads them before ToDictionary runs, and ToDictionary throws if two of them share a
            // PublicId. Culture is built from the company's stored language name.
            response.CurrentCompany = new CurrentCompany
            {
                Id = company.Id,
                PublicId = company.PublicId,
                Name = company.Name,
                AppName = company.AppName,
                AdminUserId = company.AdminUserId,
                Key = company.Key,
                Culture = new CultureInfo(company.Language),
                IsActive = company.IsActive,
                MaxUserCount = company.MaxUserCount,
                CustomObjects = _context.CustomObjects.Where(x => x.CompanyId == company.Id && x.IsActive).ToList()
                    .ToDictionary(x => x.PublicId, x => new CustomObjectInfo { Id = x.Id, FormulaName = x.FormulaName })
            };
            response.Status = GetCurrentCompanyInfoByTokenResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Uses the company-scoped FindUser. A miss gives UserNotFound and a null User.
        /// </summary>
        public GetUserResponse GetUser(ItemActionRequest actionRequest)
        {
            var user = FindUser(actionRequest.CurrentCompanyId, actionRequest.PublicId);
            return new GetUserResponse
            {
                User = user == null ? null : ToDto(new UserDto(), user),
                Status = user == null ? GetUserResponseStatus.UserNotFound : GetUserResponseStatus.Success
            };
        }

        /// <summary>
        /// A malformed address returns EmailNotValid before any query runs. A valid address that
        /// matches no user in the company still returns Success with User left null, so callers
        /// must test User themselves.
        /// </summary>
        public GetUserByEmailResponse GetUserByEmail(ItemActionRequest request)
        {
            if (EmailHelper.IsNotEmail(request.Value))
                return new GetUserByEmailResponse { Status = GetUserByEmailResponseStatus.EmailNotValid };

            // The email is compared as given, with no ToLower applied as in SearchUsers.
            var companyId = (int)request.CurrentCompanyId;
            var user = _context.Users.FirstOrDefault(x => x.CompanyId == companyId && x.Email == request.Value);
            return new GetUserByEmailResponse
            {
                User = user == null ? null : ToDto(new UserDto(), user),
                Status = GetUserByEmailResponseStatus.Success
            };
        }

        /// <summary>
        /// Searches the company's users by the optional text in request.Value, orders them by first
        /// name and then last name, and pages the result. PageNumber and PageSize are echoed from
        /// the request unchanged, and the count from Page becomes TotalItemCount.
        /// </summary>
        public GetUsersResponse GetUsers(PagedActionRequest request)
        {
            var users = Page(SearchUsers(request.CurrentCompanyId, request.Value).OrderBy(x => x.FirstName).ThenBy(x => x.LastName), request);
            return new GetUsersResponse
            {
                Users = new PagedDto<UserDto>(request.PageNumber, request.PageSize, users.Key,
                    users.Value.Select(x => ToDto(new UserDto(), x)).ToList()),
                Status = GetUsersResponseStatus.Success
            };
        }

        /// <summary>
        /// Runs the same search as GetUsers with extra filters, then adds each paged user's group
        /// memberships to its DTO as public id to name pairs.
        /// </summary>
        public GetUserWitGroupsResponse GetUsersWithGroups(UsersWithIsActiveRequest request)
        {
            var query = SearchUsers(request.CurrentCompanyId, request.Value);
            // When IsAll is true, both active and inactive users are kept and IsActive is ignored.
            if (!request.IsAll)
                query = query.Where(x => x.IsActive == request.IsActive);
            // A non-empty group public id keeps only users with a link row to a group carrying
            // that public id; the permission group filter below works the same way through
            // UserPermissionGroups.
            if (request.UserGroupPublicId.IsNotEmpty())
                query = query.Where(x => _context.UserUserGroups.Any(l => l.UserId == x.Id &&
                    _context.UserGroups.Any(g => g.Id == l.UserGroupId && g.PublicId == request.UserGroupPublicId)));
            if (request.PermissionGroupPublicId.IsNotEmpty())
                query = query.Where(x => _context.UserPermissionGroups.Any(l => l.UserId == x.Id &&
                    _context.PermissionGroups.Any(g => g.Id == l.PermissionGroupId && g.PublicId == request.PermissionGroupPublicId)));

            // Page accepts only an ordered query, so ordering is applied here, after every filter.
            var users = Page(query.OrderBy(x => x.FirstName).ThenBy(x => x.LastName), request);
            var items = new List<UserWithGroupsDto>();
            // Each user on the page costs two more queries, one for its user groups and one for
            // its permission groups; with a page size of 20 that makes 40 extra queries.
            foreach (var user in users.Value)
            {
                var dto = ToDto(new UserWithGroupsDto(), user);
                foreach (var group in UserGroupsOf(user.Id)) dto.UserGroups[group.PublicId] = group.Name;
                foreach (var group in PermissionGroupsOf(user.Id)) dto.PermissionGroups[group.PublicId] = group.Name;
                items.Add(dto);
            }

            return new GetUserWitGroupsResponse
            {
                Users = new PagedDto<UserWithGroupsDto>(request.PageNumber, request.PageSize, users.Key, items),
                Status = GetUsersResponseStatus.Success
            };
        }

        /// <summary>
        /// Finds a user group by public id within the company. A miss gives Unknown status and a
        /// null UserGroup.
        /// </summary>
        public GetUserGroupResponse GetUserGroup(ItemActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var group = _context.UserGroups.FirstOrDefault(x => x.CompanyId == companyId && x.PublicId == request.PublicId);
            return new GetUserGroupResponse
            {
                UserGroup = group == null ? null : ToDto(group),
                Status = group == null ? GetUserGroupResponseStatus.Unknown : GetUserGroupResponseStatus.Success
            };
        }

        /// <summary>
        /// Finds a permission group by public id within the company. A miss gives Unknown status
        /// and a null PermissionGroup.
        /// </summary>
        public GetPermissionGroupResponse GetPermissionGroup(ItemActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var group = _context.PermissionGroups.FirstOrDefault(x => x.CompanyId == companyId && x.PublicId == request.PublicId);
            return new GetPermissionGroupResponse
            {
                PermissionGroup = group == null ? null : ToDto(group),
                Status = group == null ? GetPermissionGroupResponseStatus.Unknown : GetPermissionGroupResponseStatus.Success
            };
        }

        /// <summary>
        /// Lists the company's user groups, ordered by Name and paged. When request.Value is set,
        /// it keeps names containing it regardless of case, because both sides are lowered; for
        /// example, "Sales" matches "Presales Team".
        /// </summary>
        public GetUserGroupsResponse GetUserGroups(OrganizationalUnitItemRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var query = _context.UserGroups.Where(x => x.CompanyId == companyId);
            if (request.Value.IsNotEmpty())
                query = query.Where(x => x.Name.ToLower().Contains(request.Value.ToLower()));
            var groups = Page(query.OrderBy(x => x.Name), request);
            return new GetUserGroupsResponse
            {
                UserGroups = new PagedDto<UserGroupDto>(request.PageNumber, request.PageSize, groups.Key, groups.Value.Select(ToDto).ToList()),
                Status = GetUserGroupsResponseStatus.Success
            };
        }

        /// <summary>
        /// Works the same as GetUserGroups, but over permission groups.
        /// </summary>
        public GetPermissionGroupsResponse GetPermissionGroups(OrganizationalUnitItemRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var query = _context.PermissionGroups.Where(x => x.CompanyId == companyId);
            if (request.Value.IsNotEmpty())
                query = query.Where(x => x.Name.ToLower().Contains(request.Value.ToLower()));
            var groups = Page(query.OrderBy(x => x.Name), request);
            return new GetPermissionGroupsResponse
            {
                PermissionGroups = new PagedDto<PermissionGroupDto>(request.PageNumber, request.PageSize, groups.Key, groups.Value.Select(ToDto).ToList()),
                Status = GetPermissionGroupsResponseStatus.Success
            };
        }

        /// <summary>
        /// Checks membership in steps. A missing user gives UserNotExists. If ParentPublicId names
        /// no group in the user's company, the result is UserGroupNotExists. Otherwise Result tells
        /// whether a link row exists.
        /// </summary>
        public IsUserInGroupResponse IsUserInGroup(ItemActionRequest request)
        {
            var user = FindUser(request.CurrentCompanyId, request.PublicId);
            if (user == null) return new IsUserInGroupResponse { Status = IsUserInGroupResponseStatus.UserNotExists };

            var group = _context.UserGroups.FirstOrDefault(x => x.CompanyId == user.CompanyId && x.PublicId == request.ParentPublicId);
            if (group == null) return new IsUserInGroupResponse { Status = IsUserInGroupResponseStatus.UserGroupNotExists };

            return new IsUserInGroupResponse
            {
                Result = _context.UserUserGroups.Any(x => x.UserId == user.Id && x.UserGroupId == group.Id),
                Status = IsUserInGroupResponseStatus.Success
            };
        }

        /// <summary>
        /// Unlike IsUserInGroup, a missing user and a missing permission group both collapse into
        /// Unknown.
        /// </summary>
        public IsUserInPermissionGroupResponse IsUserInPermissionGroup(ItemActionRequest request)
        {
            var user = FindUser(request.CurrentCompanyId, request.PublicId);
            // The group lookup is skipped when the user is null, so user.Id further down is only
            // reached with a found user.
            var group = user == null ? null : _context.PermissionGroups.FirstOrDefault(x => x.CompanyId == user.CompanyId && x.PublicId == request.ParentPublicId);
            if (group == null) return new IsUserInPermissionGroupResponse { Status = IsUserInPermissionGroupResponseStatus.Unknown };

            return new IsUserInPermissionGroupResponse
            {
                Result = _context.UserPermissionGroups.Any(x => x.UserId == user.Id && x.PermissionGroupId == group.Id),
                Status = IsUserInPermissionGroupResponseStatus.Success
            };
        }

        /// <summary>
        /// Creates a user after three checks, each with its own status: request validity, an email
        /// not used by any stored user, and the company's active-user limit.
        /// </summary>
        public AddUserResponse AddUser(CompanyUserRequest request)
        {
            if (request.IsNotValid()) return new AddUserResponse { Status = AddUserResponseStatus.RequestNotValid };

            var companyId = (int)request.CurrentCompanyId;
            // This email check has no company filter, so it covers users of all companies.
            if (_context.Users.Any(x => x.Email == request.Email))
                return new AddUserResponse { Status = AddUserResponseStatus.UserAlreadyExist };

            var company = _context.Companies.Find(companyId);
            // The limit applies only when the new user is active. With MaxUserCount 5 and 5 active
            // users, an active request gets MaxUserCount, while an inactive request is still
            // added.
            if (request.IsActive && _context.Users.Count(x => x.CompanyId == companyId && x.IsActive) >= company.MaxUserCount)
                return new AddUserResponse { Status = AddUserResponseStatus.MaxUserCount };

            // Only a hash of the password is stored. Language and IsActive come straight from the
            // request, and Fill copies the remaining profile fields.
            var user = new User
            {
                CompanyId = companyId,
                PublicId = request.PublicId,
                Email = request.Email,
                Password = MembershipService.HashPassword(request.Password),
                ActiveLanguage = request.Language,
                IsActive = request.IsActive
            };
            Fill(user, request);
            _context.Users.Add(user);
            // The user is saved before SetGroups so that user.Id holds the key assigned on insert,
            // which the link rows need.
            _context.SaveChanges();

            SetGroups(user, request);
            return new AddUserResponse { Status = AddUserResponseStatus.Success };
        }

        /// <summary>
        /// Updates an existing user of the company with checks similar to AddUser's, answering
        /// UserNotFound when the public id matches no user.
        /// </summary>
        public UpdateUserResponse UpdateUser(CompanyUserRequest request)
        {
            if (request.IsNotValidForUpdate()) return new UpdateUserResponse { Status = UpdateUserResponseStatus.RequestNotValid };

            var user = FindUser(request.CurrentCompanyId, request.PublicId);
            if (user == null) return new UpdateUserResponse { Status = UpdateUserResponseStatus.UserNotFound };

            // The email only has to be unused by other users, so a user may keep its own address.
            if (_context.Users.Any(x => x.Email == request.Email && x.Id != user.Id))
                return new UpdateUserResponse { Status = UpdateUserResponseStatus.UserExist };

            var company = _context.Companies.Find(user.CompanyId);
            // The limit is checked only when an inactive user is being activated. Re-saving a user
            // who is already active never hits MaxUserCount, even with the company at its limit.
            if (request.IsActive && !user.IsActive &&
                _context.Users.Count(x => x.CompanyId == user.CompanyId && x.IsActive) >= company.MaxUserCount)
                return new UpdateUserResponse { Status = UpdateUserResponseStatus.MaxUserCount };

            user.Email = request.Email;
            // A null Language keeps the stored one, and an empty Password keeps the old hash. The
            // fields Fill copies are overwritten with whatever the request holds, nulls included.
            user.ActiveLanguage = request.Language ?? user.ActiveLanguage;
            user.IsActive = request.IsActive;
            if (request.Password.IsNotEmpty()) user.Password = MembershipService.HashPassword(request.Password);
            Fill(user, request);
            _context.SaveChanges();

            SetGroups(user, request);
            return new UpdateUserResponse { Status = UpdateUserResponseStatus.Success };
        }

        /// <summary>
        /// Adds a user group after checking that no group in the company has exactly the same name.
        /// </summary>
        public AddUserGroupResponse AddUserGroup(UserGroupRequest request)
        {
            if (request.IsNotValid()) return new AddUserGroupResponse { Status = AddUserGroupResponseStatus.RequestNotValid };

            var companyId = (int)request.CurrentCompanyId;
            if (_context.UserGroups.Any(x => x.CompanyId == companyId && x.Name == request.Name))
                return new AddUserGroupResponse { Status = AddUserGroupResponseStatus.UserGroupExists };

            // ParentPublicId is optional and is looked up within the same company. A public id
            // that matches no group is not an error: the group is saved with a null ParentId.
            var parent = request.ParentPublicId.IsNotEmpty()
                ? _context.UserGroups.FirstOrDefault(x => x.CompanyId == companyId && x.PublicId == request.ParentPublicId)
                : null;

            _context.UserGroups.Add(new UserGroup
            {
                CompanyId = companyId,
                PublicId = request.PublicId,
                Name = request.Name,
                Description = request.Description,
                ParentId = parent?.Id,
                ActiveMenuPublicId = request.ActiveMenuPublicId,
                SpecificCode1 = request.SpecificCode1,
                SpecificCode2 = request.SpecificCode2,
                SpecificCode3 = request.SpecificCode3,
                AdminPublicIds = request.AdminPublicIds,
                IsActive = request.IsActive
            });
            _context.SaveChanges();
            return new AddUserGroupResponse { Status = AddUserGroupResponseStatus.Success };
        }

        /// <summary>
        /// Shared by GetUser, IsUserInGroup, IsUserInPermissionGroup and UpdateUser. It returns the
        /// company's user with the given public id, or null when there is none.
        /// </summary>
        private User FindUser(long companyId, string publicId)
        {
            var id = (int)companyId;
            return _context.Users.FirstOrDefault(x => x.CompanyId == id && x.PublicId == publicId);
        }

        /// <summary>
        /// Builds the company's user query without running it, so callers can add filters, ordering
        /// and paging.
        /// </summary>
        private IQueryable<User> SearchUsers(long companyId, string q)
        {
            var id = (int)companyId;
            var query = _context.Users.Where(x => x.CompanyId == id);
            if (q.IsNotEmpty())
            {
                // The search text is lowered once here, outside the query. Matching on first name,
                // last name or email then ignores case because the columns are lowered too.
                q = q.ToLower();
                query = query.Where(x => x.FirstName.ToLower().Contains(q) || x.LastName.ToLower().Contains(q) || x.Email.ToLower().Contains(q));
            }

            return query;
        }

        // The page number counts from 0; the key is the count of all items.
        internal static KeyValuePair<int, List<T>> Page<T>(IOrderedQueryable<T> query, PagedActionRequest request)
        {
            // Runs two queries: Count over the whole filtered set, then Skip and Take for the
            // page. With PageNumber 2 and PageSize 10, it skips 20 rows and returns rows 21 to 30,
            // or fewer on the last page. A page past the end gives an empty list with the full
            // count.
            return new KeyValuePair<int, List<T>>(query.Count(),
                query.Skip(request.PageNumber * request.PageSize).Take(request.PageSize).ToList());
        }

        /// <summary>
        /// Loads every user group linked to the user through UserUserGroups rows, with no company
        /// or IsActive filter.
        /// </summary>
        internal List<UserGroup> UserGroupsOf(long userId)
        {
            return _context.UserGroups.Where(g => _context.UserUserGroups.Any(x => x.UserId == userId && x.UserGroupId == g.Id)).ToList();
        }

        /// <summary>
        /// Loads every permission group linked to the user through UserPermissionGroups rows, with
        /// no company or IsActive filter.
        /// </summary>
        internal List<PermissionGroup> PermissionGroupsOf(long userId)
        {
            return _context.PermissionGroups.Where(g => _context.UserPermissionGroups.Any(x => x.UserId == userId && x.PermissionGroupId == g.Id)).ToList();
        }

        /// <summary>
        /// Copies the profile fields shared by AddUser and UpdateUser onto the entity. It leaves
        /// email, password, language and IsActive to the callers and does not save.
        /// </summary>
        private static void Fill(User user, CompanyUserRequest request)
        {
            user.UserName = request.UserName;
            user.FirstName = request.FirstName;
            user.LastName = request.LastName;
            user.ImageUrl = request.ImageUrl;
            user.ActiveMenuId = request.ActiveMenuId;
            user.WelcomeUrl = request.WelcomeUrl;
            user.MobileNumber = request.MobileNumber;
            user.IdentityNumber = request.IdentityNumber;
            user.Department = request.Department;
            user.Degree = request.Degree;
            user.StartedAt = request.StartedAt;
            user.EndedAt = request.EndedAt;
            user.BornAt = request.BornAt;
            user.Extension = request.Extension;
            user.Level1ManagerPublicId = request.Level1ManagerPublicId;
            user.Level2ManagerPublicId = request.Level2ManagerPublicId;
            user.Level3ManagerPublicId = request.Level3ManagerPublicId;
            user.SpecificCode1 = request.SpecificCode1;
            user.SpecificCode2 = request.SpecificCode2;
            user.SpecificCode3 = request.SpecificCode3;
            user.BuddyPublicId = request.BuddyPublicId;
        }

        // The "|"-separated group ids given replace the user's groups.
        private void SetGroups(User user, CompanyUserRequest request)
        {
            // A null list leaves that kind of group untouched, while a non-null one first deletes
            // all of the user's links of that kind. Ids matching no group in the user's company
            // are dropped, and each group is linked once even if its id repeats; for example,
            // "a|b|a|zz" with only a and b in the company gives two links.
            if (request.UserGroupPublicIds != null)
            {
                var ids = request.UserGroupPublicIds.Split('|');
                _context.UserUserGroups.RemoveRange(_context.UserUserGroups.Where(x => x.UserId == user.Id));
                foreach (var group in _context.UserGroups.Where(x => x.CompanyId == user.CompanyId && ids.Contains(x.PublicId)).ToList())
                    _context.UserUserGroups.Add(new UserUserGroup { UserId = user.Id, UserGroupId = group.Id });
            }

            // Replaces permission group links the same way, through UserPermissionGroups.
            if (request.PermissionGroupPublicIds != null)
            {
                var ids = request.PermissionGroupPublicIds.Split('|');
                _context.UserPermissionGroups.RemoveRange(_context.UserPermissionGroups.Where(x => x.UserId == user.Id));
                foreach (var group in _context.PermissionGroups.Where(x => x.CompanyId == user.CompanyId && ids.Contains(x.PublicId)).ToList())
                    _context.UserPermissionGroups.Add(new UserPermissionGroup { UserId = user.Id, PermissionGroupId = group.Id });
            }

            // One SaveChanges call writes the removals and additions of both kinds together.
            _context.SaveChanges();
        }

        /// <summary>
        /// Generic so that UserWithGroupsDto receives the same fields before its group maps are
        /// filled. Name joins first and last name with a space, and a null part becomes empty, so
        /// FirstName "Ann" with no LastName gives "Ann ".
        /// </summary>
        internal static T ToDto<T>(T dto, User user) where T : UserDto
        {
            dto.Id = user.Id;
            dto.PublicId = user.PublicId;
            dto.Name = user.FirstName + " " + user.LastName;
            dto.IsActive = user.IsActive;
            dto.Email = user.Email;
            dto.UserName = user.UserName;
            dto.FirstName = user.FirstName;
            dto.LastName = user.LastName;
            dto.CompanyId = user.CompanyId;
            dto.ActiveLanguage = user.ActiveLanguage;
            dto.ActiveTheme = user.ActiveTheme;
            dto.ActiveMenuId = user.ActiveMenuId;
            dto.IsAdmin = user.IsAdmin;
            dto.WelcomeUrl = user.WelcomeUrl;
            dto.MobileNumber = user.MobileNumber;
            dto.IdentityNumber = user.IdentityNumber;
            dto.Department = user.Department;
            dto.Degree = user.Degree;
            dto.StartedAt = user.StartedAt;
            dto.EndedAt = user.EndedAt;
            dto.BornAt = user.BornAt;
            dto.Extension = user.Extension;
            // The manager and buddy fields carry the stored public ids, not resolved users.
            dto.Level1Manager = user.Level1ManagerPublicId;
            dto.Level2Manager = user.Level2ManagerPublicId;
            dto.Level3Manager = user.Level3ManagerPublicId;
            dto.SpecificCode1 = user.SpecificCode1;
            dto.SpecificCode2 = user.SpecificCode2;
            dto.SpecificCode3 = user.SpecificCode3;
            dto.Buddy = user.BuddyPublicId;
            return dto;
        }

        /// <summary>
        /// Copies a user group into its DTO. ParentId stays the numeric id, not the parent's public
        /// id.
        /// </summary>
        internal static UserGroupDto ToDto(UserGroup group)
        {
            return new UserGroupDto
            {
                Id = group.Id,
                PublicId = group.PublicId,
                Name = group.Name,
                IsActive = group.IsActive,
                Description = group.Description,
                IsSystem = group.IsSystem,
                ParentId = group.ParentId,
                AdminPublicIds = group.AdminPublicIds,
                SpecificCode1 = group.SpecificCode1,
                SpecificCode2 = group.SpecificCode2,
                SpecificCode3 = group.SpecificCode3
            };
        }

        /// <summary>
        /// Permission group DTOs carry only the id, public id, name and active flag.
        /// </summary>
        internal static PermissionGroupDto ToDto(PermissionGroup group)
        {
            return new PermissionGroupDto { Id = group.Id, PublicId = group.PublicId, Name = group.Name, IsActive = group.IsActive };
        }

        #region Not used by the API
        public UpdateWelcomeUrlResponse UpdateWelcomeUrl(UpdateWelcomeUrlRequest request) => throw new NotImplementedException();
        public IsUserDeletableResponse IsUserDeletable(ItemActionRequest request) => throw new NotImplementedException();
        public DeleteUserResponse DeleteUser(SystemAdminActionRequest request) => throw new NotImplementedException();
        public ChangeStatusUserResponse ChangeStatusUser(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public GetCurrentUserInfoResponse GetCurrentUserInfo(AuthenticateRequest request) => throw new NotImplementedException();
        public GetCurrentUserInfoResponse GetCurrentUserInfoForLdapMultiUser(AuthenticateRequest request) => throw new NotImplementedException();
        public GetUserResponse GetUserByUsername(ItemActionRequest request) => throw new NotImplementedException();
        public GetUsersUserGroupsResponse GetUsersUserGroups(ItemActionRequest request) => throw new NotImplementedException();
        public GetUsersPermissionGroupsResponse GetUsersPermissionGroups(ItemActionRequest request) => throw new NotImplementedException();
        public ImportUserResponse ImportUser(ImportUserRequest request) => throw new NotImplementedException();
        public UpdateUserUserGroupsResponse UpdateUserUserGroups(UserUserGroupsRequest request) => throw new NotImplementedException();
        public UpdateUserPermissionGroupsResponse UpdateUserPermissionGroups(UserPermissionGroupsRequest request) => throw new NotImplementedException();
        public PagedKeyValue GetUserCompanies(PagedActionRequest request) => throw new NotImplementedException();
        public GetUsersResponse GetUsersByCompanyId(CompanyUsersByIdRequest request) => throw new NotImplementedException();
        public AddParameterResponse AddParameter(CompanyParameterRequest request) => throw new NotImplementedException();
        public UpdateParameterResponse UpdateParameter(CompanyParameterRequest request) => throw new NotImplementedException();
        public GetParameterResponse GetParameter(ItemActionRequest request) => throw new NotImplementedException();
        public GetAllParametersResponse GetAllParameters(ItemActionRequest request) => throw new NotImplementedException();
        public GetParametersResponse GetParameters(PagedActionRequest request) => throw new NotImplementedException();
        public DeleteParameterResponse DeleteParameter(SystemAdminActionRequest request) => throw new NotImplementedException();
        public IsParameterNameExistsResponse IsParameterNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public AddApiTokenResponse AddApiToken(SystemAdminActionRequest request) => throw new NotImplementedException();
        public GetApiTokenResponse GetApiToken(ItemActionRequest request) => throw new NotImplementedException();
        public GetAllApiTokensResponse GetAllApiTokens(ItemActionRequest request) => throw new NotImplementedException();
        public GetApiTokensResponse GetApiTokens(PagedActionRequest request) => throw new NotImplementedException();
        public DeleteApiTokenResponse DeleteApiToken(SystemAdminActionRequest request) => throw new NotImplementedException();
        public ChangeStatusApiTokenResponse ChangeStatusApiToken(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public GetCompanyResponse GetCompany(ItemActionRequest request) => throw new NotImplementedException();
        public UpdateCompanyResponse UpdateCompany(CompanyParameterRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeReportStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeFormulaErrorLogStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeRecordLogStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeRecordViewLogStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeMultiUserUpdateStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeApiRecordLogStatusCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public ChangeStatusCompanyResponse ChangeLabelMultiLanguageCompany(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public IsCompanyReportExistsResponse IsCompanyReportExists(ItemActionRequest request) => throw new NotImplementedException();
        public UpdateUserGroupResponse UpdateUserGroup(UserGroupRequest request) => throw new NotImplementedException();
        public DeleteUserGroupResponse DeleteUserGroup(SystemAdminActionRequest request) => throw new NotImplementedException();
        public ChangeStatusUserGroupResponse ChangeStatusUserGroup(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public GetUserGroupUsersResponse GetUserGroupUsers(OrganizationalUnitItemRequest request) => throw new NotImplementedException();
        public IsUserGroupHasAnyUserResponse IsUserGroupHasAnyUser(ItemActionRequest request) => throw new NotImplementedException();
        public IsUserGroupNameExistsResponse IsUserGroupNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public AddPermissionGroupResponse AddPermissionGroup(PermissionGroupRequest request) => throw new NotImplementedException();
        public UpdatePermissionGroupResponse UpdatePermissionGroup(PermissionGroupRequest request) => throw new NotImplementedException();
        public DeletePermissionGroupResponse DeletePermissionGroup(SystemAdminActionRequest request) => throw new NotImplementedException();
        public ChangeStatusPermissionGroupResponse ChangeStatusPermissionGroup(ChangeStatusActionRequest request) => throw new NotImplementedException();
        public GetPermissionGroupUsersResponse GetPermissionGroupUsers(OrganizationalUnitItemRequest request) => throw new NotImplementedException();
        public IsPermissionGroupHasAnyUserResponse IsPermissionGroupHasAnyUser(ItemActionRequest request) => throw new NotImplementedException();
        public IsPermissionGroupNameExistsResponse IsPermissionGroupNameExists(ItemActionRequest request) => throw new NotImplementedException();
        public ExportCompanyResponse ExportOrganizationalUnits(ExportCompanyRequest request) => throw new NotImplementedException();
        public ImportCompanyResponse ImportOrganizationalUnits(ImportCompanyRequest request) => throw new NotImplementedException();
        public LoginLogResponse GetLoginLogs(LoginLogRequest request) => throw new NotImplementedException();
        public byte[] GetSystemLogsForExcel(SystemLogRequest request) => throw new NotImplementedException();
        public byte[] GetLoginLogsForExcel(LoginLogRequest request) => throw new NotImplementedException();
        public byte[] GetUserValuesForExcel(UsersRequest request) => throw new NotImplementedException();
        public SystemLogResponse GetSystemLogs(SystemLogRequest request) => throw new NotImplementedException();
        public UserLogResponse GetUserLogs(UserLogRequest request) => throw new NotImplementedException();
        public byte[] GetLoginLogsForExcelByCompanyId(LoginLogRequest request) => throw new NotImplementedException();
        public byte[] GetHolidayListsForExcel(PagedActionRequest request) => throw new NotImplementedException();
        public CloneCompanyResponse CloneCompany(CloneCompanyRequest request) => throw new NotImplementedException();
        public AddHolidayResponse AddHoliday(CompanyHolidayRequest request) => throw new NotImplementedException();
        public UpdateHolidayResponse UpdateHoliday(CompanyHolidayRequest request) => throw new NotImplementedException();
        public DeleteHolidayResponse DeleteHoliday(SystemAdminActionRequest request) => throw new NotImplementedException();
        public GetHolidayResponse GetHoliday(ItemActionRequest actionRequest) => throw new NotImplementedException();
        public GetHolidaysResponse GetHolidays(PagedActionRequest request) => throw new NotImplementedException();
        public AddDelegationResponse AddDelegation(CompanyDelegationRequest request) => throw new NotImplementedException();
        public UpdateDelegationResponse UpdateDelegation(CompanyDelegationRequest request) => throw new NotImplementedException();
        public DeleteDelegationResponse DeleteDelegation(SystemAdminActionRequest request) => throw new NotImplementedException();
        public GetDelegationResponse GetDelegation(ItemActionRequest request) => throw new NotImplementedException();
        public GetDelegationsResponse GetDelegations(PagedActionRequest request) => throw new NotImplementedException();
        public GetDelegationsResponse GetAllDelegations(PagedActionRequest request) => throw new NotImplementedException();
        public UpdateDelegationResponse UpdateUserDelegation(DelegationUpdateRequest request) => throw new NotImplementedException();
        public bool RequestSendDelegation(CompanyDelegationRequest request) => throw new NotImplementedException();
        public GetDelegationsResponse GetDelegationLogs(DelegationLogRequest request) => throw new NotImplementedException();
        public GetDelegationsResponse AddDelegationLog(DelegationLogRequest request) => throw new NotImplementedException();
        public bool InsertLog(ChangeStatusActionRequest request) => throw new NotImplementedException();
        #endregion
    }
}
