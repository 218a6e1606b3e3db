/*
 * Reorders custom fields by reusing the ordering request, with the field-order permission action
 * assigned in its constructor.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeFieldOrderRequest : ChangeOrderRequest
    {
        public ChangeFieldOrderRequest()
        {
            Items = new List<KeyValue>();
            ActionName = PermissionTypeAction.CustomFieldOrderManage;
        }
    }
}
