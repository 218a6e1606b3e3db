/*
 * Carries a contact message's sender email, subject and body; it derives from NonSecureRequest and
 * defines no validation of its own.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ContactMessageRequest : NonSecureRequest
    {
        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
