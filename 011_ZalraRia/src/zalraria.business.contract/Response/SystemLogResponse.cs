/*
 * Returns a paged set of system log entries on the shared response base.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class SystemLogResponse : ZalbenoResponse
    {
        [DataMember]
        public PagedDto<SystemLogDto> Logs { get; set; }
    }
}
