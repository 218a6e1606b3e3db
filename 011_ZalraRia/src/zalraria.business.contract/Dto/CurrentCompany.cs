/*
 * Describes the company in use as a standalone data contract rather than a BaseDto, with its own
 * Id and PublicId, culture, user limit, report database name and feature switches.
 */
namespace zalraria.business.contract.Dto
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;

    [DataContract]
    public class CurrentCompany
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string PublicId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string AppName { get; set; }
        /// <summary>
        /// The dictionary is keyed by string with the default case-sensitive comparer. Adding an
        /// existing key with Add throws, while assigning through the indexer replaces the entry.
        /// </summary>
        [DataMember]
        public Dictionary<string, CustomObjectInfo> CustomObjects { get; set; }
        [DataMember]
        public long AdminUserId { get; set; }
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public CultureInfo Culture { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public string GoogleApiKey { get; set; }

        [DataMember]
        public bool IsInstantUpdate { get; set; }
        [DataMember]
        public string InstantUpdateConnectionString { get; set; }

        [DataMember]
        public bool IsMultiUserUpdate { get; set; }

        [DataMember]
        public bool IsLabelMultiLanguage { get; set; }

        [DataMember]
        public int MaxUserCount { get; set; }

        [DataMember]
        public string ReportDbName { get; set; }

        public CurrentCompany()
        {
            // New instances start with an empty dictionary. DataContractSerializer does not run
            // constructors when reading, so a payload without CustomObjects leaves this property
            // null.
            this.CustomObjects = new Dictionary<string, CustomObjectInfo>();
        }
    }
}
