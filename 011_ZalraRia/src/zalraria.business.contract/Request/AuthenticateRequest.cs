/*
 * Carries sign-in data for authentication (identifier, credentials, and the caller's user agent,
 * IP and client URL) on a NonSecureRequest base rather than a secured one.
 */
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class AuthenticateRequest : NonSecureRequest
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string UserAgent { get; set; }

        [DataMember]
        public string IP { get; set; }
        
        [DataMember]
        public Object ClientUrl { get; set; }
    }
}
