/*
 * Request to validate candidate values for one custom object; Values maps string keys to string
 * values and starts as an empty dictionary.
 */
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ValidateRecordRequest : SecureCustomObjectActionRequest
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public Dictionary<string, string> Values { get; set; }

        public ValidateRecordRequest()
        {
            Values = new Dictionary<string, string>();
        }
    }
}
