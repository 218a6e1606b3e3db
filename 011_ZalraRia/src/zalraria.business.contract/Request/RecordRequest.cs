/*
 * Carries the values of one record to save, as dictionaries keyed by long ids for fields and for
 * tables. It can travel as a data contract or through XmlSerializer, which skips the dictionaries
 * and reads the two array properties that mirror them instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using zalraria.utils.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class RecordRequest : SecureCustomObjectActionRequest, IRequestWithIp
    {
        [DataMember]
        [XmlElement(ElementName = "PublicId")]
        public string PublicId { get; set; }

        [DataMember]
        [XmlIgnore]
        public Dictionary<long, object> FieldsValues { get; set; }

        [DataMember]
        [XmlIgnore]
        public Dictionary<long, List<TableFormData>> TablesValues { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsForcingSave")]
        public bool IsForcingSave { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IP")]
        public string Ip { get; set; }

        [DataMember]
        [XmlIgnore]
        public string LayoutPublicId { get; set; }

        [DataMember]
        [XmlElement(ElementName = "Version")]
        public long Version { get; set; }

        [DataMember]
        [XmlElement(ElementName = "IsInstantUpdate")]
        public bool IsInstantUpdate { get; set; }

        [DataMember]
        [XmlElement(ElementName = "InstantUpdateConnectionString")]
        public string InstantUpdateConnectionString { get; set; }

        public RecordRequest()
        {
            FieldsValues = new Dictionary<long, object>();
            TablesValues = new Dictionary<long, List<TableFormData>>();
            // Sets the inherited permission Type to WriteNotStatusFields.
            Type = PermissionTypeCustomObject.WriteNotStatusFields;
        }

        /// <summary>
        /// Checks only PublicId; empty value dictionaries are allowed.
        /// </summary>
        public bool IsNotValid()
        {
            return UidHelper.IsNotUid(PublicId);
        }

        /// <summary>
        /// XmlSerializer cannot handle Dictionary, so this builds a new ObjectPair array on each
        /// get and rebuilds the dictionary on each set. Null maps to null in both directions, and
        /// duplicate keys in an incoming array make ToDictionary throw. It has no DataMember, so
        /// the data contract skips it.
        /// </summary>
        [XmlElement(ElementName = "FieldsValues")]
        public ObjectPair<long, object>[] XmlFieldValues
        {
            get => FieldsValues?.Select(v => new ObjectPair<long, object> { Key = v.Key, Value = v.Value }).ToArray();
            set => FieldsValues = value?.ToDictionary(v => v.Key, v => v.Value);
        }

        /// <summary>
        /// Same bridge for table rows: each List becomes an array on get, and each array becomes a
        /// new List on set. Edits to a returned array therefore do not reach TablesValues.
        /// </summary>
        [XmlElement(ElementName = "TablesValues")]
        public ObjectPair<long, TableFormData[]>[] XmlTableValues
        {
            get => TablesValues?.Select(v => new ObjectPair<long, TableFormData[]> { Key = v.Key, Value = v.Value.ToArray() }).ToArray();
            set => TablesValues = value?.ToDictionary(v => v.Key, v => new List<TableFormData>(v.Value));
        }
    }
}
