/*
 * Pairs a custom object's public id with a string-to-string map of field values, on the non-secure
 * request base.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class AuthenticateFieldValueRequest : Zalbeno.Common.Models.NonSecureRequest
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public Dictionary<string, string> FiledValues { get; set; }
    }
}
