/*
 * A request naming a custom object by id, a permission type and where it came from, matching
 * ISecureCustomObjectAction through those properties.
 */
using System.Runtime.Serialization;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Security;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class SecureCustomObjectActionRequest : BaseRequest, ISecureCustomObjectAction
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public PermissionTypeCustomObject Type { get; set; }

        [DataMember]
        public RequestFrom RequestFrom { get; set; }
    }
}
