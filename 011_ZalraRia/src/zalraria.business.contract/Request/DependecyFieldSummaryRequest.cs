/*
 * Summary search request that adds a custom object id and a ControllingPublicId to the paged
 * query.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class DependecyFieldSummaryRequest : DataSummaryActionRequest
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string ControllingPublicId { get; set; }
    }
}
