/*
 * Data contracts for custom objects and their views; most classes add nothing to BaseDto and carry
 * only its Id, PublicId, Name and IsActive.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    /// <summary>
    /// Does not derive from BaseDto, so only Id and FormulaName are serialized.
    /// </summary>
    [DataContract]
    public class CustomObjectInfo
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public string FormulaName { get; set; }
    }

    [DataContract]
    public class CustomObjectDto : BaseDto
    {
    }

    /// <summary>
    /// Points to a lookup object, a field and a view filter by public id strings.
    /// </summary>
    [DataContract]
    public class LookupRelationDto : BaseDto
    {
        [DataMember]
        public string LookupObjectPublicId { get; set; }
        [DataMember]
        public string FieldPublicId { get; set; }
        [DataMember]
        public string ViewFilterPublicId { get; set; }
    }

    [DataContract]
    public class PageLayoutDto : BaseDto
    {
    }

    [DataContract]
    public class SetScriptDto : BaseDto
    {
    }

    [DataContract]
    public class FormTemplateDto : BaseDto
    {
    }

    [DataContract]
    public class KanbanViewDto : BaseDto
    {
    }

    [DataContract]
    public class MapViewDto : BaseDto
    {
    }

    [DataContract]
    public class CalendarViewDto : BaseDto
    {
    }
}
