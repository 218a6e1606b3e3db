using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    /// <summary>
    /// Asks whether one record of a custom object matches a criteria expression.
    /// </summary>
    [DataContract]
    public class CriteriaMatchRequest : BaseRequest
    {
        [DataMember]
        // ReSharper disable once InconsistentNaming
        public long CustomObjectId { get; set; }

        [DataMember]
        // ReSharper disable once InconsistentNaming
        public string RecordPublicId { get; set; }

        [DataMember]
        // ReSharper disable once InconsistentNaming
        public string CriteriaExpression { get; set; }
    }
}
