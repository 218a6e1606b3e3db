/*
 * Data contracts for fields; FieldDto carries type, formula name, table membership and public id
 * references, while the other three add nothing to BaseDto.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class FieldDto : BaseDto
    {
        [DataMember]
        public string FieldType { get; set; }
        [DataMember]
        public int FieldTypeId { get; set; }
        [DataMember]
        public string FormulaName { get; set; }
        /// <summary>
        /// Independent of TableId below; nothing here requires TableId to be set when IsTableField
        /// is true.
        /// </summary>
        [DataMember]
        public bool IsTableField { get; set; }
        [DataMember]
        public long TableId { get; set; }
        [DataMember]
        public string CustomObjectPublicId { get; set; }
        [DataMember]
        public string LookupObjectPublicId { get; set; }
        [DataMember]
        public string ViewFilterPublicId { get; set; }
        [DataMember]
        public string PredefinedPublicId { get; set; }
    }

    [DataContract]
    public class FieldItemDto : BaseDto
    {
    }

    [DataContract]
    public class FieldTypeDto : BaseDto
    {
    }

    [DataContract]
    public class CustomOperatorDto : BaseDto
    {
    }
}
