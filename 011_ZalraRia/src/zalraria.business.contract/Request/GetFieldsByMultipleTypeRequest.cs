/*
 * Extends the data summary request with a lookup-children flag that the constructor turns on, so
 * callers must clear it to turn it off.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class GetFieldsByMultipleTypeRequest : DataSummaryRequest
    {
        [DataMember]
        public bool IsGetChildsForLookup { get; set; }

        public GetFieldsByMultipleTypeRequest() : base()
        {
            IsGetChildsForLookup = true;
        }
    }
}
