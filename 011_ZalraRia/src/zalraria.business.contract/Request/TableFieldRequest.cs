/*
 * Field definition request that also names its custom table and says whether the field is visible
 * in that table.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class TableFieldRequest : FieldRequest
    {
        [DataMember]
        public string CustomTablePublicId { get; set; }

        [DataMember]
        public bool IsVisibleInTable { get; set; }
    }
}
