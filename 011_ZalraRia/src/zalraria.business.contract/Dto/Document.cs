/*
 * Describes a stored document that belongs to a field of a custom object, with its owner, field
 * type, storage Path, Url, MimeType, extension and creation time.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DocumentDto : BaseDto
    {
        [DataMember]
        public string DocumentId { get; set; }
        /// <summary>
        /// OwnedBy is a long user key and OwnerName is its display text, and the two are set
        /// independently.
        /// </summary>
        [DataMember]
        public long OwnedBy { get; set; }
        [DataMember]
        public string OwnerName { get; set; }
        [DataMember]
        public string CustomObjectPublicId { get; set; }
        [DataMember]
        public string FieldPublicId { get; set; }
        [DataMember]
        public int FieldTypeId { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public string MimeType { get; set; }
        /// <summary>
        /// The data-contract member name comes from this property name, Extention, so renaming the
        /// property changes the serialized name unless DataMember is given a Name.
        /// </summary>
        [DataMember]
        public string Extention { get; set; }
        [DataMember]
        public DateTime CreatedAt { get; set; }
    }
}
