/*
 * Reports one validation outcome for a field: its public id and name, a message, the value
 * checked, whether a validation rule raised it, and a line number. Each property maps to a
 * same-named XML element, and the class also serializes as a data contract.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    [Serializable]
    public class ValidationResult
    {
        [DataMember]
        [XmlElement(ElementName = "FieldPublicId")]
        public string FieldPublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "FieldName")]
        public string FieldName { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Message")]
        public string Message { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsValidationRuleError")]
        public bool IsValidationRuleError { get; set; }

        [DataMember]
        [XmlElement(ElementName = "LineNumber")]
        public int LineNumber { get; set; }
    }
}
