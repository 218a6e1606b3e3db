using System.Collections.Generic;

namespace zalraria.api.contract
{
    // FieldsValues: field key -> value (a table field's value is the JSON of its rows).
    public class RecordRequestParameters
    {
        public string CustomObjectId { get; set; }
        public string RecordId { get; set; }
        public IDictionary<string, object> FieldsValues { get; set; }
        public bool IsForcingSave { get; set; }

        public RecordRequestParameters()
        {
            FieldsValues = new Dictionary<string, object>();
        }
    }
}
