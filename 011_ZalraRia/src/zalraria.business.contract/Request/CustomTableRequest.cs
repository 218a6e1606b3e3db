/*
 * Identifies a custom table, optionally within one record and layout, and its constructor sets the
 * inherited permission Type to ReadOnly.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CustomTableRequest : SecureCustomObjectActionRequest
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string RecordPublicId { get; set; }

        [DataMember]
        public string LayoutPublicId { get; set; }

        public CustomTableRequest()
        {
            Type = PermissionTypeCustomObject.ReadOnly;
        }
    }
}
