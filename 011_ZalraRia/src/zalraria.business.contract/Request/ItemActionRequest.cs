/*
 * Request identifying one item by parent public id, public id or numeric id, with an optional
 * value and description; as a secured custom action it defaults to Read.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ItemActionRequest:BaseRequest,ISecureCustomAction
    {
        [DataMember]
        public string ParentPublicId { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The internal setter keeps the action fixed for callers outside this assembly;
        /// PagedActionRequest inherits the Read default unchanged.
        /// </summary>
        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        public ItemActionRequest()
        {
            ActionName = PermissionTypeAction.Read;
        }
    }
}
