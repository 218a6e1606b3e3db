/*
 * Item request aimed at one field of one record, and optionally one item of that field. Its
 * constructor runs after ItemRequest's and replaces the Item type with UpdateField.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UpdateFieldRequest : ItemRequest
    {
        [DataMember]
        public string RecordPublicId { get; set; }

        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string FieldItemPublicId { get; set; }

        public UpdateFieldRequest()
        {
            Type = PermissionTypeCustomObject.UpdateField;
        }
    }
}
