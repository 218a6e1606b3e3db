/*
 * Deletes an item, carrying the caller's IP and setting the custom object permission type to
 * Delete.
 */
using Zalbeno.Common.Enumerations;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [Serializable]
    [DataContract]
    public class DeleteRequest : ItemRequest, IRequestWithIp
    {
        /// <summary>
        /// XML serialization names this element IP, while the data contract keeps the name Ip.
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "IP")]
        public string Ip { get; set; }

        public DeleteRequest() : base()
        {
            Type = PermissionTypeCustomObject.Delete;
        }
    }
}
