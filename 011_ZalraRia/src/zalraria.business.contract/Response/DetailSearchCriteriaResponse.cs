/*
 * Holds detail-search settings that tie a custom object to a lookup object by public ids, together
 * with a CriteriaExpression string, a Criteria list and an IsDetailSearchEnabled switch.
 */
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    public class DetailSearchCriteriaResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string LookupObjectPublicId { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        [DataMember]
        public List<Criteria> Criterias { get; set; }

        [DataMember]
        public bool IsDetailSearchEnabled { get; set; }

        public DetailSearchCriteriaResponse()
        {
            // Criterias starts as an empty list, so a new instance can be appended to without a
            // null check.
            Criterias = new List<Criteria>();
        }
    }
}
