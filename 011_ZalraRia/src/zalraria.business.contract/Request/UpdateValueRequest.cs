/*
 * An item request typed UpdateRecord by its constructor, carrying a record public id and an IP
 * address for updating a value.
 */
using Zalbeno.Common.Enumerations;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [Serializable]
    [DataContract]
    public class UpdateValueRequest : ItemRequest, IRequestWithIp
    {
        [DataMember]
        [XmlElement(ElementName = "RecordPublicId")]
        public string RecordPublicId { get; set; }

        /// <summary>
        /// The XML element is named IP even though the property is named Ip.
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "IP")]
        public string Ip { get; set; }


        public UpdateValueRequest()
        {
            Type = PermissionTypeCustomObject.UpdateRecord;
        }
    }
}
