/*
 * Pairs a field's filter settings with one operator, which is given by public id, key name and
 * display name. The field is described by its type as a string, whether it holds several values,
 * and optional links to an organizational unit, a predefined item, a custom object and a view
 * filter.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;
    [DataContract]
    public class FieldWithOperatorDto : BaseDto
    {
        [DataMember]
        public string FieldType { get; set; }

        [DataMember]
        public bool IsMultipleValue { get; set; }

        [DataMember]
        public string OrganizationalUnitName { get; set; }

        /// <summary>
        /// This is an int, so it reads 0 when not set.
        /// </summary>
        [DataMember]
        public int OrganizationalUnitDepth { get; set; }

        [DataMember]
        public string OrganizationalUnitFilterType { get; set; }

        /// <summary>
        /// Several group public ids share this one string, so the separator between them is set by
        /// the code that fills it.
        /// </summary>
        [DataMember]
        public string OrganizationalUnitGroupPublicIds { get; set; }

        [DataMember]
        public bool OrganizationalUnitIncludeItself { get; set; }

        [DataMember]
        public string PredefinedPublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        public string OperatorPublicId { get; set; }

        [DataMember]
        public string OperatorKeyName { get; set; }

        [DataMember]
        public string OperatorName { get; set; }
    }
}
