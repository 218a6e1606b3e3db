/*
 * Describes which value to recompute for a field: the object and field ids, a lookup object and
 * record, a view filter, a rollup field and the aggregate function to apply. The class supports
 * both data-contract and XML serialization, and each XML-serialized property maps to an element of
 * the same name.
 */
using zalraria.business.contract.Enum;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    [Serializable]
    public class CalculateUpdateValueRequest : BaseRequest, Zalbeno.Common.Security.ISecureCustomAction
    {
        [DataMember]
        [XmlElement(ElementName = "CustomObjectId")]
        public long CustomObjectId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "FieldId")]
        public long FieldId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "LookupObjectId")]
        public long LookupObjectId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "LookupRecordPublicId")]
        public string LookupRecordPublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "ViewFilterPublicId")]
        public string ViewFilterPublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "RollupFieldPublicId")]
        public string RollupFieldPublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "AggregateFunction")]
        public AggregateFunctions AggregateFunction { get; set; }

        /// <summary>
        /// XmlIgnore drops ActionName from XML output, but it stays a data member, so it travels
        /// only through data-contract serialization.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public PermissionTypeAction ActionName { get; private set; }

        public CalculateUpdateValueRequest()
        {
            // Admin is set once here and cannot be reassigned from outside the class.
            ActionName = PermissionTypeAction.Admin;
        }
    }
}
