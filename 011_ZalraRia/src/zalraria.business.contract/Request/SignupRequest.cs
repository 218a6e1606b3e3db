/*
 * Non-secure sign-up request carrying the new user's and company's ids, names, company type,
 * language and credentials, plus the client IP and user agent.
 */
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class SignupRequest : NonSecureRequest
    {
        [DataMember]
        public string UserPublicId { get; set; }

        [DataMember]
        public string CompanyPublicId { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string CompanyType { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string Language { get; set; }

        [DataMember]
        public string IP { get; set; }

        [DataMember]
        public string UserAgent { get; set; }

        /// <summary>
        /// Every listed text field must be non-blank, and Email must pass EmailHelper.IsNotEmail.
        /// The checks short-circuit left to right, so the email test runs only when all the others
        /// pass. IP and UserAgent are not checked and may be empty.
        /// </summary>
        public bool IsNotValid()
        {
            return
                string.IsNullOrWhiteSpace(UserPublicId) ||
                string.IsNullOrWhiteSpace(CompanyPublicId) ||
                string.IsNullOrWhiteSpace(FirstName) ||
                string.IsNullOrWhiteSpace(LastName) ||
                string.IsNullOrWhiteSpace(CompanyType) ||
                string.IsNullOrWhiteSpace(CompanyName) ||
                string.IsNullOrWhiteSpace(Language) ||
                string.IsNullOrWhiteSpace(Password) ||
                EmailHelper.IsNotEmail(Email);
        }
    }
}
