/*
 * Tests of the company membership API: authentication by password, LDAP name, group, permission
 * group and custom-object field values, then permission checks, user and group creation and
 * updates, and queries. CreateGroups runs once and stores a user group made through the API and a
 * permission group inserted straight into the database. The CreateUser helper puts every new user
 * into both groups, so the group-auth, membership and GetUsersWithGroups tests depend on that
 * setup. All tests share one database, so each creates users under its own email. The AddUser
 * status test restores MaxUserCount at the end so other tests can still add active users. Some
 * tests call CompanyService or MembershipService directly on a Context instead of the API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using zalraria.business;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;
using zalraria.utils;

namespace ZalraRia.Api.Test
{
    [TestFixture]
    public class CompanyApiTests : ApiFixture
    {
        /// <summary>
        /// Set once in CreateGroups and read by CreateUser and the group authentication and query
        /// tests.
        /// </summary>
        private string _userGroupId;
        private string _permissionGroupId;

        [OneTimeSetUp]
        public void CreateGroups()
        {
            // Data<string> unwraps the new group's public id from the API result.
            _userGroupId = Data<string>(Api().CreateUserGroup(new GroupRequest { Name = "Muhasebe", Description = "Finans" }));
            // A fixed 32-character id is used because this group is inserted directly rather than
            // created by the API; the permission-group authentication test encrypts with it as the
            // key.
            _permissionGroupId = "5E6F7A8B9C0D41E2A3B4C5D6E7F8A9B0";
            using (var context = Context())
            {
                // CompanyId 1 is the same company the direct service test addresses through
                // CurrentCompanyId and Companies.Find(1).
                context.PermissionGroups.Add(new PermissionGroup { CompanyId = 1, PublicId = _permissionGroupId, Name = "Satış", IsActive = true });
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the new user's public id, or an empty string when the email is already taken
        /// (see J20). The user name is given only by the LDAP test, as domain and name joined by a
        /// slash.
        /// </summary>
        private string CreateUser(string email, string userName = null)
        {
            return Data<string>(Api().CreateUser(new CompanyUserRequest
            {
                Email = email, UserName = userName, Password = "Parola1", FirstName = "Ayşe", LastName = "Kaya",
                UserGroupPublicIds = _userGroupId, PermissionGroupPublicIds = _permissionGroupId
            }));
        }

        [Test]
        public void J0_A_request_without_a_known_token_is_turned_away_and_a_valid_one_runs_as_the_admin()
        {
            // Api returns null rather than an API object when the token is absent or unknown.
            Assert.IsNull(Api(null));
            Assert.IsNull(Api("00000000000000000000000000000000"));

            var api = Api();
            Assert.AreEqual("Firma", api.CurrentCompany.Name);
            // The company's AdminUserId must equal the internal id of the user found by the admin
            // email.
            Assert.AreEqual(Data<GetUserByEmailResponse>(api.UserByEmail(AdminEmail)).User.Id, api.CurrentCompany.AdminUserId);
        }

        [Test]
        public void J15_Authenticate_by_email_and_password()
        {
            var response = Data<AuthenticateReponse>(Api().Authenticate(AdminEmail, AdminPassword));
            Assert.AreEqual("0A1B2C3D4E5F40718293A4B5C6D7E8F9", response.PublicId);

            // A wrong password gives a JsonResult whose Data is null rather than an error status,
            // while an empty email gives status 400.
            Assert.IsNull(((System.Web.Mvc.JsonResult)Api().Authenticate(AdminEmail, "wrong")).Data);
            Assert.AreEqual(400, StatusOf(Api().Authenticate("", AdminPassword)));
        }

        [Test]
        public void J16_AuthenticateWithLdap_finds_the_user_by_domain_and_name()
        {
            var id = CreateUser("ldap@firma.com", "firma/ldap");

            // The user name "firma/ldap" is found from domain "firma" and name "ldap"; an
            // unmatched name yields null Data.
            Assert.AreEqual(id, Data<AuthenticateReponse>(Api().AuthenticateWithLdap("firma", "ldap")).PublicId);
            Assert.IsNull(((System.Web.Mvc.JsonResult)Api().AuthenticateWithLdap("firma", "nobody")).Data);
        }

        [Test]
        public void J17_AuthenticateWithGroup_and_WithPermissionGroup_take_the_password_encrypted_with_the_group_id()
        {
            var id = CreateUser("grup@firma.com");
            var crypto = new EncryptionHelper();

            // The password is 3DES-encrypted with the group's public id as key, and the same id is
            // passed as the group; the returned user is authenticated and has a null Company.Key.
            var user = Data<CurrentUser>(Api().AuthenticateWithGroup("grup@firma.com", crypto.Encrypt3Des("Parola1", _userGroupId), _userGroupId));
            Assert.AreEqual(id, user.PublicId);
            Assert.IsTrue(user.IsAuthenticated);
            Assert.IsNull(user.Company.Key);

            // The same password encrypted with the permission group's id authenticates the same
            // user through that group.
            user = Data<CurrentUser>(Api().AuthenticateWithPermissionGroup("grup@firma.com", crypto.Encrypt3Des("Parola1", _permissionGroupId), _permissionGroupId));
            Assert.AreEqual(id, user.PublicId);
        }

        [Test]
        public void J17_AuthenticateWithGroup_refuses_a_group_the_user_is_not_in_and_a_wrong_password()
        {
            CreateUser("grup2@firma.com");
            var crypto = new EncryptionHelper();
            var otherGroup = Data<string>(Api().CreateUserGroup(new GroupRequest { Name = "Depo" }));

            // Both a group the user does not belong to and a wrong password end in null Data.
            Assert.IsNull(((System.Web.Mvc.JsonResult)Api().AuthenticateWithGroup("grup2@firma.com", crypto.Encrypt3Des("Parola1", otherGroup), otherGroup)).Data);
            Assert.IsNull(((System.Web.Mvc.JsonResult)Api().AuthenticateWithGroup("grup2@firma.com", crypto.Encrypt3Des("Parola2", _userGroupId), _userGroupId)).Data);
        }

        [Test]
        public void J18_AuthenticateWithFieldValue_finds_the_record_holding_the_values()
        {
            using (var context = Context())
            {
                var customObject = context.CustomObjects.Add(new CustomObject { CompanyId = 1, PublicId = NewId(), Name = "Bayi", FormulaName = "BAYI", IsActive = true });
                // Each SaveChanges comes before the rows that refer to the ids it assigns: the
                // object before its fields and record, and those before the values.
                context.SaveChanges();
                var code = context.Fields.Add(new Field { CustomObjectId = customObject.Id, PublicId = NewId(), Name = "Kod", FormulaName = "KOD", FieldTypeId = 1, IsActive = true });
                var password = context.Fields.Add(new Field { CustomObjectId = customObject.Id, PublicId = NewId(), Name = "Parola", FormulaName = "PAROLA", FieldTypeId = 1, IsActive = true });
                var record = context.Records.Add(new Record { CustomObjectId = customObject.Id, PublicId = NewId(), CreatedAt = DateTime.Now, IsActive = true });
                context.SaveChanges();
                context.RecordValues.Add(new RecordValue { RecordId = record.Id, FieldId = code.Id, Value = "B-1" });
                context.RecordValues.Add(new RecordValue { RecordId = record.Id, FieldId = password.Id, Value = "gizli" });
                context.SaveChanges();

                // The JSON keys are the fields' FormulaName values; the record matches only when
                // every given value matches, so a wrong PAROLA value gives UserNotFound.
                var response = Data<AuthenticateFieldValueResponse>(Api().AuthenticateWithFieldValue(customObject.PublicId, "{\"KOD\":\"B-1\",\"PAROLA\":\"gizli\"}"));
                Assert.AreEqual(AuthenticateStatus.Success, response.Status);
                Assert.AreEqual(record.PublicId, response.RecordPublicId);

                response = Data<AuthenticateFieldValueResponse>(Api().AuthenticateWithFieldValue(customObject.PublicId, "{\"KOD\":\"B-1\",\"PAROLA\":\"yanlis\"}"));
                Assert.AreEqual(AuthenticateStatus.UserNotFound, response.Status);
            }
        }

        [Test]
        public void J19_CheckPermission_answers_for_the_given_user_and_the_admin_may_do_everything()
        {
            var id = CreateUser("yetki@firma.com");
            // The new user's permission group has no grant for "Users", so the check is false,
            // while the admin gets true for the same action.
            Assert.IsFalse(Data<bool>(Api().CheckPermissionForAction(id, "Users")));
            Assert.IsTrue(Data<bool>(Api().CheckPermissionForAction(Data<GetUserByEmailResponse>(Api().UserByEmail(AdminEmail)).User.PublicId, "Users")));
            // A call with only the id "12" is answered with status 400.
            Assert.AreEqual(400, StatusOf(Api().CheckPermissionForAction("12")));
        }

        [Test]
        public void J19_CheckPermission_of_another_user_follows_the_grants_to_their_permission_groups()
        {
            var id = CreateUser("grant@firma.com");
            using (var context = Context())
            {
                var user = context.Users.Single(x => x.PublicId == id);
                var group = context.PermissionGroups.Single(x => x.PublicId == _permissionGroupId);
                context.Permissions.Add(new Permission { CompanyId = 1, PermissionGroupId = group.Id, ActionName = "Export", IsAllowed = true });
                // This custom-object grant names CustomObjectId 7 directly; the MembershipService
                // checks below read it by that internal id.
                context.Permissions.Add(new Permission { CompanyId = 1, PermissionGroupId = group.Id, CustomObjectId = 7, IsReadAllowed = true });
                context.SaveChanges();

                var customObject = context.CustomObjects.Add(new CustomObject { CompanyId = 1, PublicId = NewId(), Name = "Sipariş", FormulaName = "SIPARIS", IsActive = true });
                context.SaveChanges();
                // The grant must refer to the saved object's Id, which exists only after the
                // previous SaveChanges.
                context.Permissions.Add(new Permission { CompanyId = 1, PermissionGroupId = group.Id, CustomObjectId = customObject.Id, IsReadAllowed = true });
                context.SaveChanges();
                // With no action given the check is a read and passes; "Delete" fails because only
                // IsReadAllowed was granted.
                Assert.IsTrue(Data<bool>(Api().CheckPermissionForCustomObject(id, customObject.PublicId)));
                Assert.IsFalse(Data<bool>(Api().CheckPermissionForCustomObject(id, customObject.PublicId, "Delete")));

                // The service takes internal user ids rather than public ids, so user.Id from the
                // same context is passed.
                var service = new MembershipService(context);
                Assert.IsTrue(service.CheckPermission(new CheckPermissionRequest { CurrentUserId = user.Id, TypeActionName = PermissionTypeAction.Export }));
                Assert.IsFalse(service.CheckPermission(new CheckPermissionRequest { CurrentUserId = user.Id, TypeActionName = PermissionTypeAction.Users }));
                Assert.IsTrue(service.CheckPermission(new CheckPermissionRequest { CurrentUserId = user.Id, IsCustomObjectPermissionCheck = true, CustomObjectId = 7, PermissionTypeCustomObject = PermissionTypeCustomObject.Read }));
                Assert.IsFalse(service.CheckPermission(new CheckPermissionRequest { CurrentUserId = user.Id, IsCustomObjectPermissionCheck = true, CustomObjectId = 7, PermissionTypeCustomObject = PermissionTypeCustomObject.Delete }));
            }
        }

        [Test]
        public void J20_CreateUser_UpdateUser_and_CreateUserGroup()
        {
            var id = CreateUser("yeni@firma.com");
            // Public ids come back as 32-character strings.
            Assert.AreEqual(32, id.Length);

            // The update omits Email, and the stored email stays unchanged; ActiveLanguage reads
            // back as "tr" although the request sets no language.
            var updated = Data<bool>(Api().UpdateUser(new CompanyUserRequest { PublicId = id, FirstName = "Ayşe", LastName = "Demir", IsActive = true, Department = "Muhasebe" }));
            Assert.IsTrue(updated);
            var user = Data<GetUserResponse>(Api().GetUser(id)).User;
            Assert.AreEqual("Demir", user.LastName);
            Assert.AreEqual("yeni@firma.com", user.Email);
            Assert.AreEqual("tr", user.ActiveLanguage);

            // A repeated email, a repeated group name and a group without a name all fail: the
            // first two return an empty string, the last gets status 400.
            Assert.AreEqual("", CreateUser("yeni@firma.com"));
            Assert.AreEqual("", Data<string>(Api().CreateUserGroup(new GroupRequest { Name = "Muhasebe" })));
            Assert.AreEqual(400, StatusOf(Api().CreateUserGroup(new GroupRequest())));
        }

        [Test]
        public void J20_AddUser_and_UpdateUser_answer_with_the_status_of_what_stops_them()
        {
            using (var context = Context())
            {
                var service = new CompanyService(context);
                var request = new CompanyUserRequest
                {
                    CurrentCompanyId = 1, CurrentUserId = 1, PublicId = NewId(), Email = "durum@firma.com", Password = "p",
                    FirstName = "A", LastName = "B", Language = "tr", IsActive = true
                };
                Assert.AreEqual(AddUserResponseStatus.Success, service.AddUser(request).Status);
                request.PublicId = NewId();
                // A new PublicId with an existing email gives UserAlreadyExist, and an empty email
                // gives RequestNotValid.
                Assert.AreEqual(AddUserResponseStatus.UserAlreadyExist, service.AddUser(request).Status);
                request.Email = "";
                Assert.AreEqual(AddUserResponseStatus.RequestNotValid, service.AddUser(request).Status);

                // Setting the limit to the current count of active users makes the next active add
                // exceed it, while an inactive user is not held back by it.
                context.Companies.Find(1).MaxUserCount = context.Users.Count(x => x.IsActive);
                context.SaveChanges();
                request.Email = "fazla@firma.com";
                Assert.AreEqual(AddUserResponseStatus.MaxUserCount, service.AddUser(request).Status);
                request.IsActive = false;
                Assert.AreEqual(AddUserResponseStatus.Success, service.AddUser(request).Status);
                request.IsActive = true;
                // Reactivating the inactive user through UpdateUser hits the limit.
                Assert.AreEqual(UpdateUserResponseStatus.MaxUserCount, service.UpdateUser(request).Status);
                request.Email = "durum@firma.com";
                // Changing to another user's email gives UserExist even though the limit is still
                // exceeded, so the email check is answered first.
                Assert.AreEqual(UpdateUserResponseStatus.UserExist, service.UpdateUser(request).Status);
                request.PublicId = NewId();
                // An unknown PublicId gives UserNotFound.
                Assert.AreEqual(UpdateUserResponseStatus.UserNotFound, service.UpdateUser(request).Status);

                // Restores room for active users so other tests on the shared database can still
                // create them.
                context.Companies.Find(1).MaxUserCount = 100;
                context.SaveChanges();
            }
        }

        [Test]
        public void J21_Query_users_and_groups()
        {
            var id = CreateUser("sorgu@firma.com");

            Assert.AreEqual(id, Data<GetUserResponse>(Api().UserById(id)).User.PublicId);
            // An unknown id is reported through the GetUserResponseStatus.UserNotFound status
            // rather than a null result.
            Assert.AreEqual(GetUserResponseStatus.UserNotFound, Data<GetUserResponse>(Api().GetUser(NewId())).Status);
            Assert.AreEqual(id, Data<GetUserByEmailResponse>(Api().UserByEmail("sorgu@firma.com")).User.PublicId);
            Assert.IsTrue(Data<GetUsersResponse>(Api().GetUsers(100, "sorgu")).Users.Items.Any(x => x.PublicId == id));

            // Single requires exactly one match for the search text in the user group; the
            // dictionaries map group public ids to group names.
            var withGroups = Data<GetUserWitGroupsResponse>(Api().GetUsersWithGroups(100, "sorgu", 1, _userGroupId)).Users.Items.Single();
            Assert.AreEqual("Muhasebe", withGroups.UserGroups[_userGroupId]);
            Assert.AreEqual("Satış", withGroups.PermissionGroups[_permissionGroupId]);

            Assert.AreEqual("Muhasebe", Data<GetUserGroupResponse>(Api().GetUserGroup(_userGroupId)).UserGroup.Name);
            Assert.AreEqual("Satış", Data<GetPermissionGroupResponse>(Api().GetPermissionGroup(_permissionGroupId)).PermissionGroup.Name);
            Assert.IsTrue(Data<GetUserGroupsResponse>(Api().GetUserGroups(100, "muh")).UserGroups.Items.Any(x => x.PublicId == _userGroupId));
            // TotalItemCount 1 means the setup's group is the only permission group in the
            // database.
            Assert.AreEqual(1, Data<GetPermissionGroupsResponse>(Api().GetPermissionGroups()).PermissionGroups.TotalItemCount);
            Assert.IsTrue(Data<IsUserInGroupResponse>(Api().IsUserInGroup(id, _userGroupId)).Result);
            Assert.IsTrue(Data<IsUserInPermissionGroupResponse>(Api().IsUserInPermissionGroup(id, _permissionGroupId)).Result);
        }

        [Test]
        public void J21_IsUserInGroup_tells_an_unknown_user_from_an_unknown_group()
        {
            var id = CreateUser("bilinmeyen@firma.com");
            // An unknown user and an unknown group get different statuses, UserNotExists and
            // UserGroupNotExists.
            Assert.AreEqual(IsUserInGroupResponseStatus.UserNotExists, Data<IsUserInGroupResponse>(Api().IsUserInGroup(NewId(), _userGroupId)).Status);
            Assert.AreEqual(IsUserInGroupResponseStatus.UserGroupNotExists, Data<IsUserInGroupResponse>(Api().IsUserInGroup(id, NewId())).Status);
        }

        [Test]
        public void J22_OrganizationalUnitItems_lists_the_users_of_a_group_and_its_subgroups()
        {
            var parent = Data<string>(Api().CreateUserGroup(new GroupRequest { Name = "Bölge" }));
            var child = Data<string>(Api().CreateUserGroup(new GroupRequest { Name = "Şube", ParentPublicId = parent }));
            var id = Data<string>(Api().CreateUser(new CompanyUserRequest
            {
                Email = "sube@firma.com", Password = "p", FirstName = "Şube", LastName = "Çalışanı",
                UserGroupPublicIds = child, PermissionGroupPublicIds = _permissionGroupId
            }));

            // With isAddCurrentKeys the two CURRENT_USER keys come before the real users, and the
            // user of the child group is listed under the parent.
            var items = Data<PagedKeyValue>(Api().OrganizationalUnitItems(null, "User", "UserGroup", parent, 10, isAddCurrentKeys: true)).Items;
            CollectionAssert.AreEqual(new[] { "CURRENT_USER", "CURRENT_USER_S_ADMIN", id }, items.Select(x => x.Key).ToList());

            // With depth 4 the same query returns no items.
            items = Data<PagedKeyValue>(Api().OrganizationalUnitItems(null, "User", "UserGroup", parent, 10, depth: 4)).Items;
            Assert.IsEmpty(items);

            // The group lookup under the parent returns only the child group; a call with null
            // names is answered with status 400.
            items = Data<PagedKeyValue>(Api().SystemLookupItems(null, "Group", "Group", parent, false, 2)).Items;
            CollectionAssert.AreEqual(new[] { child }, items.Select(x => x.Key).ToList());
            Assert.AreEqual(400, StatusOf(Api().SystemLookupItems(null, null, null, null)));
        }
    }
}
