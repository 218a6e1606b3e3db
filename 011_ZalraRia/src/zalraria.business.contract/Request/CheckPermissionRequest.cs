/*
 * Carries the inputs of a permission check: whether it targets a custom object, that object's id,
 * the object-level permission type and the action type, each sent as a data member.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CheckPermissionRequest : NonSecureRequest
    {
        [DataMember]
        public bool IsCustomObjectPermissionCheck { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public PermissionTypeCustomObject PermissionTypeCustomObject { get; set; }

        [DataMember]
        public PermissionTypeAction TypeActionName { get; set; }

        public CheckPermissionRequest()
        {
            // Both enums start at their default value, which is the member whose underlying number
            // is zero.
            PermissionTypeCustomObject = default(PermissionTypeCustomObject);
            TypeActionName = default(PermissionTypeAction);
        }
    }

}
