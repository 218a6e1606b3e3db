/*
 * Carries a user's profile for adding or updating an account: names, contact and identity data,
 * employment and birth dates, group and permission-group ids, three manager levels and a buddy.
 * The constructor fixes the action to AddUpdateUser. Two checks decide whether the fields needed
 * for creation or for an update are present.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CompanyUserRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Language { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string ActiveMenuId { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }

        [DataMember]
        public string IdentityNumber { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string Degree { get; set; }

        /// <summary>
        /// StartedAt, EndedAt and BornAt are nullable, so a date that isn't supplied stays null
        /// rather than becoming DateTime.MinValue.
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
        public string UserGroupPublicIds { get; set; }

        [DataMember]
        public string PermissionGroupPublicIds { get; set; }

        [DataMember]
        public string WelcomeUrl { get; set; }

        [DataMember]
        public string Level1ManagerPublicId { get; set; }

        [DataMember]
        public string Level2ManagerPublicId { get; set; }

        [DataMember]
        public string Level3ManagerPublicId { get; set; }

        [DataMember]
        public string SpecificCode1 { get; set; }

        [DataMember]
        public string SpecificCode2 { get; set; }

        [DataMember]
        public string SpecificCode3 { get; set; }

        [DataMember]
        public string BuddyPublicId { get; set; }

        /// <summary>
        /// The private setter means the action is assigned only by the constructor or by
        /// deserialization.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; private set; }

        [DataMember]
        public bool IsActive { get; set; }

        public CompanyUserRequest()
        {
            ActionName = PermissionTypeAction.AddUpdateUser;
        }

        /// <summary>
        /// For creation, FirstName, LastName, Password, Language and PublicId must hold
        /// non-whitespace text and Email must pass EmailHelper.IsEmail; if any one of these fails,
        /// the method returns true.
        /// </summary>
        public bool IsNotValid()
        {
            return (string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(LastName) || string.IsNullOrWhiteSpace(Password) || string.IsNullOrWhiteSpace(Language) || string.IsNullOrWhiteSpace(PublicId) || !EmailHelper.IsEmail(Email));

        }

        /// <summary>
        /// An update drops the Password and Language checks, so a blank password passes here while
        /// the name, PublicId and email checks still apply.
        /// </summary>
        public bool IsNotValidForUpdate()
        {
            return (string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(LastName) || string.IsNullOrWhiteSpace(PublicId) || !EmailHelper.IsEmail(Email));
        }
    }
}
