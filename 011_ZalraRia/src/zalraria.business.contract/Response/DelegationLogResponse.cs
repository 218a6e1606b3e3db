/*
 * Extends ZalbenoResponse with a PagedDto page of DelegationLogDto entries.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class DelegationLogResponse : ZalbenoResponse
    {
        [DataMember]
        public PagedDto<DelegationLogDto> DelegationLogs { get; set; }
    }
}
