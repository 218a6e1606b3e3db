/*
 * Holds one entry of a field dependency. It repeats the custom object, the controlling field and
 * the dependent field of its FieldDependencyDto, and adds the dependency and the parent field
 * item, each as an id pair.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class FieldDependencyItemDto : BaseDto
    {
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
        /// Throughout this type, ids are longs and public ids are strings. An unset id serializes
        /// as 0 and an unset public id as null.
        /// </summary>
        [DataMember]

        public long DependencyId { get; set; }
        [DataMember]

        public string DependencyPublicId { get; set; }
        [DataMember]

        public long ParentFieldItemId { get; set; }
        [DataMember]

        public string ParentFieldItemPublicId { get; set; }
    }

}
