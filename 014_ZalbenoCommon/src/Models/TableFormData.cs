/*
 * One table row, held as a list of key/value cells.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class TableFormData
    {
        [DataMember]
        public List<KeyValue> RowRecord { get; set; }
    }
}
