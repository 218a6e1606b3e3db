/*
 * Reuses the ordering request for dashboards, starting with an empty item list and Dashboard as
 * the permission action.
 */
using zalraria.business.contract.Request;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeDashboardOrderRequest : ChangeOrderRequest
    {
        public ChangeDashboardOrderRequest()
        {
            // Items starts as an empty list rather than null, so callers can add entries directly.
            Items = new List<KeyValue>();
            ActionName = PermissionTypeAction.Dashboard;
        }
    }
}
