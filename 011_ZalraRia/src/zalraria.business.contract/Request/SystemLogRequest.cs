/*
 * Extends the paged action request with a user, a numeric log type and an optional date range
 * whose ends stay null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class SystemLogRequest : PagedActionRequest
    {
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public int LogType { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
