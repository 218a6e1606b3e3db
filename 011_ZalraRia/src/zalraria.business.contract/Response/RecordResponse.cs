/*
 * Reports the outcome of a record operation as a RecordId, an IsOk flag, a Message, and
 * ValidationResult lists split into Errors, Warnings and Informations. The Serializable,
 * DataContract and XmlElement attributes let the same type go through data contract serialization,
 * XmlSerializer, and serializers that honour Serializable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Response
{
    [Serializable]
    [DataContract]
    public class RecordResponse
    {
        /// <summary>
        /// Each XmlElement name repeats its property name, so the XML element names stay fixed if a
        /// property is renamed, while the DataMember names, set without Name, would follow the
        /// rename.
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "RecordId")]
        public string RecordId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Errors")]
        public List<ValidationResult> Errors { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Warnings")]
        public List<ValidationResult> Warnings { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Informations")]
        public List<ValidationResult> Informations { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsOk")]
        public bool IsOk { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// All three validation lists start empty, so callers can add results straight away without
        /// null checks.
        /// </summary>
        public RecordResponse()
        {
            Errors = new List<ValidationResult>();
            Warnings = new List<ValidationResult>();
            Informations = new List<ValidationResult>();
        }
    }
}
