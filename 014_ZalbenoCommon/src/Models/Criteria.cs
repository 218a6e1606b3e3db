/*
 * One search condition: a Number, a field and operator by public id, and the value as a string.
 */
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class Criteria
    {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string OperatorPublicId { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
