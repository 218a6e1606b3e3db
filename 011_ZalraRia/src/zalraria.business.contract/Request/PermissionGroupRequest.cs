/*
 * Adds nothing to the group request except a constructor that sets the action to Permission.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PermissionGroupRequest : GroupRequest
    {
        public PermissionGroupRequest()
        {
            ActionName = PermissionTypeAction.Permission;
        }
    }
}
