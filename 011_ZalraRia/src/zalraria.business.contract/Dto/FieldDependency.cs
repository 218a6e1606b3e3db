/*
 * Describes how a controlling field governs a dependent field on one custom object, giving each of
 * the three by id, public id and name, with the individual entries in Items.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    [DataContract]
    public class FieldDependencyDto : BaseDto
    {
        /// <summary>
        /// The blank line between each DataMember attribute and its property does not matter,
        /// because the attribute still applies to the next property.
        /// </summary>
        [DataMember]

        public long CustomObjectId { get; set; }
        [DataMember]

        public string CustomObjectPublicId { get; set; }
        [DataMember]

        public string CustomObjectName { get; set; }
        [DataMember]

        public long ControllingFieldId { get; set; }
        [DataMember]

        public string ControllingFieldPublicId { get; set; }
        [DataMember]

        public string ControllingFieldName { get; set; }
        [DataMember]

        public long DependentFieldId { get; set; }
        [DataMember]

        public string DependentFieldPublicId { get; set; }
        [DataMember]

        public string DependentFieldName { get; set; }
        /// <summary>
        /// Items is not created here, so it stays null until a caller or the deserializer assigns a
        /// list.
        /// </summary>
        [DataMember]

        public List<FieldDependencyItemDto> Items { get; set; }
    }
}
