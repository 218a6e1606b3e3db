/*
 * Asks to copy the record given by PublicId using the layout given by LayoutPublicId, under the
 * Add permission on custom objects.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CloneRecordRequest : SecureCustomObjectActionRequest
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string LayoutPublicId { get; set; }

        public CloneRecordRequest()
        {
            Type = PermissionTypeCustomObject.Add;
        }
    }
}
