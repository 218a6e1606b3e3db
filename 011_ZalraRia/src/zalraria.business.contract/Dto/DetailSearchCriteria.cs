/*
 * Describes one numbered search condition as a field, an operator and a value, with the field and
 * the operator each given by public id and name. The type has no DataContract attribute, so all
 * public read/write properties are serialized.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    public class DetailSearchCriteriaDto : BaseDto
    {

        public int Number { get; set; }
        public string FieldPublicId { get; set; }
        public string FieldName { get; set; }
        public string OperatorPublicId { get; set; }
        public string OperatorName { get; set; }
        public string Value { get; set; }
    }
}
