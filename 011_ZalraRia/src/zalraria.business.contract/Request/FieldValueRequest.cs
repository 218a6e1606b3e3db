/*
 * Carries one value for a field, plus the ids of the record and field value it belongs to.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldValueRequest : SecureCustomObjectActionRequest
    {
        [DataMember]
        public long FieldId { get; set; }

        [DataMember]
        public string LookupCustomObjectId { get; set; }

        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public long RecordId { get; set; }

        [DataMember]
        public string RecordPublicId { get; set; }

        [DataMember]
        public long FieldValueId { get; set; }

        /// <summary>
        /// Invalid only when FieldId is below 1 or Value is null. The record ids and
        /// LookupCustomObjectId are not checked, so 0 or null there still passes.
        /// </summary>
        public bool IsNotValid()
        {
            return FieldId < 1 || Value == null;
        }
    }
}
