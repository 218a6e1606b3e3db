/*
 * A serializable pair of strings that TableFormData rows and PagedKeyValue pages hold as their
 * items.
 */
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class KeyValue
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }

        public KeyValue()
        {
        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
