/*
 * Extends ItemRequest with the public id of one record.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class FieldUniqueValueRequest : ItemRequest
    {
        [DataMember]
        public string RecordPublicId { get; set; }
    }
}
