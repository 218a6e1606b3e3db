/*
 * Base request for custom-object item operations. It can be serialized both as a data contract and
 * with XmlSerializer. Its constructor tags it with the Item permission type, which
 * UpdateFieldRequest later replaces.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [Serializable]
    [DataContract]
    public class ItemRequest : SecureCustomObjectActionRequest
    {
        /// <summary>
        /// Each XmlElement name repeats its property name, so renaming a property in code leaves
        /// the XML element name unchanged.
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "PublicId")]
        public string PublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Id")]
        public long Id { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsFormTemplateButtonActive")]
        public bool IsFormTemplateButtonActive { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsEditButtonActive")]
        public bool IsEditButtonActive { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsDeleteButtonActive")]
        public bool IsDeleteButtonActive { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsHistoryButtonActive")]
        public bool IsHistoryButtonActive { get; set; }

        public ItemRequest()
        {
            // Type is inherited from SecureCustomObjectActionRequest. Derived constructors run
            // after this one, so a subclass's own Type assignment overrides Item.
            Type = PermissionTypeCustomObject.Item;
        }
    }
}
