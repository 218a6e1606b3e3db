/*
 * Extends the lookup summary with detail search criteria and an expression that combines them.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class LookupDetailSearchSummaryRequest : LookupSummaryRequest
    {
        [DataMember]
        public List<Criteria> DetailSearchCriterias { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        /// <summary>
        /// Starts with an empty expression and an empty list, so readers of an object built in code
        /// need no null checks.
        /// </summary>
        public LookupDetailSearchSummaryRequest() : base()
        {
            CriteriaExpression = string.Empty;
            DetailSearchCriterias = new List<Criteria>();
        }
    }
}
