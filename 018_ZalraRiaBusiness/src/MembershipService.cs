/*
 * Authenticates users by email or user name and password, builds the CurrentUser profile with its
 * groups and allowed action names, finds a record by field values for record-based login, and
 * answers permission checks. FindUser is the shared lookup behind the three Authenticate methods,
 * and it compares passwords as hashes from HashPassword. ToCurrentUser uses a CompanyService on
 * the same context for the group lists. PermissionsOf merges grants made to the user directly with
 * grants made to the user's permission groups, and both ToCurrentUser and CheckPermission read
 * that merged set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Zalbeno.Common.Enumerations;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace zalraria.business
{
    public class MembershipService : IMembershipService
    {
        private readonly ZalraRiaDbContext _context;

        public MembershipService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        // Passwords are kept as the hex SHA-256 of their UTF-8 text.
        internal static string HashPassword(string password)
        {
            // A new SHA256 instance is created for each call and disposed by the using block.
            using (var sha = SHA256.Create())
            {
                // Each hash byte becomes two lowercase hex digits, so the result is always 64
                // characters; bytes 0x0A, 0xFF, for example, start "0aff". FindUser calls this
                // only with a non-null password.
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(x => x.ToString("x2")));
            }
        }

        // The user of an active company with this email (or user name); the password is checked when one is given
        // (a directory login sends none).
        private User FindUser(AuthenticateRequest request)
        {
            // The request's Email value is compared with both Email and UserName, so a user name
            // entered as the email also matches. Both the user and the user's company must be
            // active.
            var user = _context.Users.FirstOrDefault(x => (x.Email == request.Email || x.UserName == request.Email) && x.IsActive &&
                _context.Companies.Any(c => c.Id == x.CompanyId && c.IsActive));
            // A null password skips the hash comparison entirely, while an empty string is still
            // hashed and compared.
            if (user == null || (request.Password != null && user.Password != HashPassword(request.Password))) return null;
            return user;
        }

        public AuthenticateReponse Authenticate(AuthenticateRequest request)
        {
            var user = FindUser(request);
            if (user == null) return null;

            return new AuthenticateReponse
            {
                PublicId = user.PublicId,
                UserName = user.UserName ?? user.Email,
                ActiveLanguage = user.ActiveLanguage,
                ActiveTheme = user.ActiveTheme
            };
        }

        public CurrentUser AuthenticateWithGroup(AuthenticateRequest request)
        {
            // Unlike Authenticate, a null password gives null here, so these group logins always
            // need a password.
            var user = request.Password == null ? null : FindUser(request);
            if (user == null) return null;

            var currentUser = ToCurrentUser(user);
            // The full profile is built first because the user-group list comes from it; the login
            // passes only if one of those groups has the request's PublicId.
            return currentUser.UserGroups.Any(x => x.PublicId == request.PublicId) ? currentUser : null;
        }

        public CurrentUser AuthenticateWithPermissionGroup(AuthenticateRequest request)
        {
            var user = request.Password == null ? null : FindUser(request);
            if (user == null) return null;

            var currentUser = ToCurrentUser(user);
            // Same test as AuthenticateWithGroup, but against the permission groups.
            return currentUser.PermissionGroups.Any(x => x.PublicId == request.PublicId) ? currentUser : null;
        }

        private CurrentUser ToCurrentUser(User user)
        {
            // FindUser already required an active company with this id, so the lookup by key finds
            // it and company is not null here.
            var company = _context.Companies.Find(user.CompanyId);
            var companyService = new CompanyService(_context);
            var currentUser = new CurrentUser
            {
                Id = user.Id,
                PublicId = user.PublicId,
                Email = user.Email,
                Name = user.FirstName + " " + user.LastName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                UserName = user.UserName,
                IsAuthenticated = true,
                IsAdmin = user.IsAdmin,
                ActiveMenuId = user.ActiveMenuId,
                ActiveLanguage = user.ActiveLanguage,
                ActiveTheme = user.ActiveTheme,
                Company = new CurrentCompany { Id = company.Id, PublicId = company.PublicId, Name = company.Name, AppName = company.AppName, IsActive = company.IsActive },
                UserGroups = companyService.UserGroupsOf(user.Id).Select(CompanyService.ToDto).ToList(),
                PermissionGroups = companyService.PermissionGroupsOf(user.Id).Select(CompanyService.ToDto).ToList(),
                WelcomeUrl = user.WelcomeUrl,
                Level1Manager = user.Level1ManagerPublicId,
                Level2Manager = user.Level2ManagerPublicId,
                Level3Manager = user.Level3ManagerPublicId,
                SpecificCode1 = user.SpecificCode1,
                SpecificCode2 = user.SpecificCode2,
                SpecificCode3 = user.SpecificCode3,
                Buddy = user.BuddyPublicId,
                Degree = user.Degree,
                MobileNumber = user.MobileNumber,
                IdentityNumber = user.IdentityNumber,
                Department = user.Department,
                Extension = user.Extension
            };
            // Only grants with an action name and IsAllowed true count; object-level grants
            // without an action name are left to CheckPermission. Distinct merges a name granted
            // both directly and through a group into one entry.
            currentUser.PermissionsOfActions = PermissionsOf(user).Where(x => x.ActionName != null && x.IsAllowed)
                .Select(x => x.ActionName).Distinct().ToList();
            return currentUser;
        }

        private List<Permission> PermissionsOf(User user)
        {
            // A grant counts when it names the user directly, or when its PermissionGroupId is one
            // of the user's groups in UserPermissionGroups. The whole set is loaded into memory.
            return _context.Permissions.Where(x => x.UserId == user.Id ||
                _context.UserPermissionGroups.Any(g => g.UserId == user.Id && g.PermissionGroupId == x.PermissionGroupId)).ToList();
        }

        public AuthenticateFieldValueResponse AuthenticateWithFieldValue(AuthenticateFieldValueRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            var customObject = _context.CustomObjects.FirstOrDefault(x => x.CompanyId == companyId && x.PublicId == request.CustomObjectPublicId);
            // An unknown object or an empty or missing value map gives Unknown, not UserNotFound.
            if (customObject == null || request.FiledValues == null || request.FiledValues.Count == 0)
                return new AuthenticateFieldValueResponse { Status = AuthenticateStatus.Unknown };

            // Active fields are loaded once; each key of the map may be either a field's public id
            // or its formula name.
            var fields = _context.Fields.Where(x => x.CustomObjectId == customObject.Id && x.IsActive).ToList();
            var records = _context.Records.Where(x => x.CustomObjectId == customObject.Id && x.IsActive);
            foreach (var pair in request.FiledValues)
            {
                var field = fields.FirstOrDefault(x => x.PublicId == pair.Key || x.FormulaName == pair.Key);
                // A single unknown key stops the whole check with Unknown.
                if (field == null) return new AuthenticateFieldValueResponse { Status = AuthenticateStatus.Unknown };

                // Copied into locals so each Where captures plain values rather than the field
                // entity and the key-value pair.
                var fieldId = field.Id;
                var value = pair.Value;
                // Each pair narrows the same query with AND. A record survives only if, for every
                // field, it has a value outside table rows (RowNumber null) equal to the given
                // text; two pairs keep only records that hold both values.
                records = records.Where(r => _context.RecordValues.Any(v => v.RecordId == r.Id && v.FieldId == fieldId && v.RowNumber == null && v.Value == value));
            }

            // The query runs only here, and the first matching record's public id is returned.
            var record = records.FirstOrDefault();
            return record == null
                ? new AuthenticateFieldValueResponse { Status = AuthenticateStatus.UserNotFound }
                : new AuthenticateFieldValueResponse { Status = AuthenticateStatus.Success, RecordPublicId = record.PublicId };
        }

        // An admin may do everything; others need a grant to themselves or to one of their permission groups.
        public bool CheckPermission(CheckPermissionRequest request)
        {
            var user = _context.Users.Find(request.CurrentUserId);
            // A missing or inactive user is denied before the admin flag is read.
            if (user == null || !user.IsActive) return false;
            if (user.IsAdmin) return true;

            var permissions = PermissionsOf(user);
            if (!request.IsCustomObjectPermissionCheck)
            {
                // For action checks, the enum value's name text is compared with the grant's
                // ActionName.
                var actionName = request.TypeActionName.ToString();
                return permissions.Any(x => x.ActionName == actionName && x.IsAllowed);
            }

            // Object checks consider only grants for the requested object id; grants to other
            // objects never count.
            permissions = permissions.Where(x => x.CustomObjectId == request.CustomObjectId).ToList();
            // Several permission types share one flag: Read and ReadOnly need IsReadAllowed, Item
            // and RecordHistory need IsReadDetailAllowed, the three write types need
            // IsCreateAllowed, and the three update types need IsUpdateAllowed.
            switch (request.PermissionTypeCustomObject)
            {
                case PermissionTypeCustomObject.Read:
                case PermissionTypeCustomObject.ReadOnly:
                    return permissions.Any(x => x.IsReadAllowed);
                case PermissionTypeCustomObject.Item:
                case PermissionTypeCustomObject.RecordHistory:
                    return permissions.Any(x => x.IsReadDetailAllowed);
                case PermissionTypeCustomObject.Add:
                case PermissionTypeCustomObject.Write:
                case PermissionTypeCustomObject.WriteNotStatusFields:
                    return permissions.Any(x => x.IsCreateAllowed);
                case PermissionTypeCustomObject.UpdateRecord:
                case PermissionTypeCustomObject.UpdateField:
                case PermissionTypeCustomObject.RecordManage:
                    return permissions.Any(x => x.IsUpdateAllowed);
                case PermissionTypeCustomObject.Delete:
                    return permissions.Any(x => x.IsDeleteAllowed);
                case PermissionTypeCustomObject.RecordExport:
                    return permissions.Any(x => x.IsDataExportsAllowed);
            }

            // Any permission type not listed in the switch is denied.
            return false;
        }

        #region Not used by the API
        public bool Signup(SignupRequest request) => throw new NotImplementedException();
        public bool InsertLoginLogOut(AuthenticateRequest request) => throw new NotImplementedException();
        public AuthenticateReponse AuthenticateWithFbs(AuthenticateRequest request) => throw new NotImplementedException();
        public bool AuthenticateToken(AuthenticateRequest request) => throw new NotImplementedException();
        public bool IsEmailExists(AuthenticateRequest request) => throw new NotImplementedException();
        public bool RequestPasswordReset(AuthenticateRequest request) => throw new NotImplementedException();
        public bool IsPasswordResetRequestValid(PasswordResetRequest request) => throw new NotImplementedException();
        public bool ChangePassword(PasswordResetRequest request) => throw new NotImplementedException();
        public bool ChangePasswordByAdmin(PasswordResetRequest request) => throw new NotImplementedException();
        public bool ChangeActiveLang(ItemActionRequest actionRequest) => throw new NotImplementedException();
        public bool ChangeActiveTheme(ItemActionRequest request) => throw new NotImplementedException();
        public bool ChangeMenu(ItemActionRequest actionRequest) => throw new NotImplementedException();
        public bool ClearDelegation(ItemActionRequest request) => throw new NotImplementedException();
        public bool RequestSendPassword(AuthenticateRequest request) => throw new NotImplementedException();
        public bool SavePermission(PermissionRequest request) => throw new NotImplementedException();
        public bool DeletePermission(ItemActionRequest request) => throw new NotImplementedException();
        public PermissionDto GetPermission(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<PermissionDto> GetPermissionsByUserPublicId(ItemActionRequest request) => throw new NotImplementedException();
        public IEnumerable<PermissionDto> GetPermissionsByPermissionGroupPublicId(ItemActionRequest request) => throw new NotImplementedException();
        public void PermissionTest() => throw new NotImplementedException();
        #endregion
    }
}
