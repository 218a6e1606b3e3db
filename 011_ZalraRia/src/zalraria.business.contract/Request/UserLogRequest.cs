/*
 * Pages user log entries by user and an optional date range; it sets no permission action of its
 * own.
 */
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UserLogRequest:PagedActionRequest
    {
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
