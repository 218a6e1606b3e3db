/*
 * Data contracts for records: RecordDto holds a list of FieldValueDto, each naming its field by
 * public id and formula name and carrying an untyped Value with display settings.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class RecordDto : BaseDto
    {
        [DataMember]
        public List<FieldValueDto> Values { get; set; }

        /// <summary>
        /// Only code that calls new gets the empty list; DataContractSerializer does not run
        /// constructors, so a deserialized RecordDto without Values has it null.
        /// </summary>
        public RecordDto()
        {
            Values = new List<FieldValueDto>();
        }
    }

    [DataContract]
    public class FieldValueDto
    {
        [DataMember]
        public string FieldPublicId { get; set; }
        [DataMember]
        public string FieldFormulaName { get; set; }
        [DataMember]
        public int FieldTypeId { get; set; }
        [DataMember]
        public object Value { get; set; }
        [DataMember]
        public string SelectedItemPublicIds { get; set; }
        [DataMember]
        public int DecimalPlaces { get; set; }
        [DataMember]
        public bool IsThousandSeparator { get; set; }
    }

    [DataContract]
    public class TableValueDto : BaseDto
    {
    }

    [DataContract]
    public class RecordLogDto : BaseDto
    {
    }
}
