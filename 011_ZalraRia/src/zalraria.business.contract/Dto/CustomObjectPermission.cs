/*
 * Lists, as separate flags, the operations allowed on one custom object, which is identified by
 * its public id. Every flag defaults to false, so a new instance grants nothing until each right
 * is set.
 */
namespace zalraria.business.contract.Dto
{
    using System.Runtime.Serialization;
    [DataContract]
    public class CustomObjectPermissionInfo
    {
        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public bool IsReadAllowed { get; set; }

        [DataMember]
        public bool IsReadDetailAllowed { get; set; }

        [DataMember]
        public bool IsReadDocumentsAllowed { get; set; }

        [DataMember]
        public bool IsDataExportsAllowed { get; set; }
        [DataMember]
        public bool IsCreateAllowed { get; set; }
        [DataMember]
        public bool IsUpdateAllowed { get; set; }
        [DataMember]
        public bool IsDeleteAllowed { get; set; }
    }
}
