/*
 * Collects what is needed to copy a company: the source and temporary company ids, the new user's
 * name, email and password, and the new company name. It also carries flags for cloning to another
 * server and for issuing new GUID ids, and IsNotValid gates the request.
 */
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CloneCompanyRequest : NonSecureRequest
    {
        [DataMember]
        public string UserPublicId { get; set; }

        [DataMember]
        public string CompanyPublicId { get; set; }

        [DataMember]
        public string CompanyKey { get; set; }

        [DataMember]
        public string TempCompanyPublicId { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public bool IsCloneCompanyToDifferentServer { get; set; }

        [DataMember]
        public bool IsNewGuidIds { get; set; }

        [DataMember]
        public string ConnectionString { get; set; }

        public bool IsNotValid()
        {
            // Returns true at the first blank value among the user, company and temporary company
            // ids, the two names, the company name and the password, or when Email fails the email
            // check. CompanyKey, ConnectionString and both flags are never checked, so they may be
            // empty and the request still passes.
            return string.IsNullOrWhiteSpace(UserPublicId) 
                || string.IsNullOrWhiteSpace(CompanyPublicId) 
                || string.IsNullOrWhiteSpace(TempCompanyPublicId) 
                || string.IsNullOrWhiteSpace(FirstName) 
                || string.IsNullOrWhiteSpace(LastName) 
                || string.IsNullOrWhiteSpace(CompanyName) 
                || string.IsNullOrWhiteSpace(Password) 
                || EmailHelper.IsNotEmail(Email);
        }
    }
}
