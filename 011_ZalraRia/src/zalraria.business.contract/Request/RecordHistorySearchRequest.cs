/*
 * Pages record history for a custom object by log type and optional start and end dates, under the
 * system-log-read permission action set in the constructor.
 */
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class RecordHistorySearchRequest : PagedActionRequest
    {
        [DataMember]
        public int LogType { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public long CustomObjectId { get; set; }

        public RecordHistorySearchRequest()
        {
            ActionName = Zalbeno.Common.Enumerations.PermissionTypeAction.SystemLogRead;
        }
    }
}
