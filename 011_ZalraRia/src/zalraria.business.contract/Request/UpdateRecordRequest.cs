/*
 * A record request typed UpdateRecord by its constructor. It adds a multi-user update flag, which
 * XML serialization writes under the element name IsMultiUserUpdate.
 */
using Zalbeno.Common.Enumerations;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [Serializable]
    [DataContract]
    public class UpdateRecordRequest : RecordRequest
    {
        [DataMember]
        [XmlElement(ElementName = "IsMultiUserUpdate")]
        public bool IsMultiUserUpdate { get; set; }

        public UpdateRecordRequest()
        {
            Type = PermissionTypeCustomObject.UpdateRecord;
        }
    }
}
