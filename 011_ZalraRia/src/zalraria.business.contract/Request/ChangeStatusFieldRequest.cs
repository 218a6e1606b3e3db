/*
 * Status change for a field; this constructor runs after the base one and replaces Settings with
 * the field-order action.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeStatusFieldRequest : ChangeStatusActionRequest
    {
        public ChangeStatusFieldRequest()
        {
            ActionName = PermissionTypeAction.CustomFieldOrderManage;
        }
    }
}
