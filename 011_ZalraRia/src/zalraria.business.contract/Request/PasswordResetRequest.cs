/*
 * Non-secure request carrying the email, reset token and new password for a password reset; it has
 * no validation method of its own.
 */
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PasswordResetRequest : NonSecureRequest
    {
        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
