/*
 * Status change for a custom object; this constructor runs after the base one, replacing Settings
 * with the object-update action.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeStatusCustomObjectRequest : ChangeStatusActionRequest
    {
        public ChangeStatusCustomObjectRequest()
        {
            ActionName = PermissionTypeAction.CustomObjectUpdate;
        }
    }
}
