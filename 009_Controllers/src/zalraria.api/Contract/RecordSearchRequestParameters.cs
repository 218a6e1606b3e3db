using System.Collections.Generic;
using Zalbeno.Common.Models;

namespace zalraria.api.contract
{
    /// <summary>
    /// Search request naming a custom object and a view filter by public id, with a list of
    /// Criteria and a CriteriaExpression string.
    /// </summary>
    public class RecordSearchRequestParameters
    {
        public string CustomObjectPublicId { get; set; }
        public string ViewFilterPublicId { get; set; }
        public List<Criteria> Criterias { get; set; }
        public string CriteriaExpression { get; set; }
    }
}
