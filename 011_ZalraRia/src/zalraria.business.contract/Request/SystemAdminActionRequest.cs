/*
 * An item action request whose constructor sets the action to Update; it adds no members of its
 * own.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class SystemAdminActionRequest : ItemActionRequest
    {
        public SystemAdminActionRequest()
        {
            ActionName = PermissionTypeAction.Update;
        }
    }
}
