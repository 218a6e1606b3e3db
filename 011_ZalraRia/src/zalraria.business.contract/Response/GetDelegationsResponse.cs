/*
 * Returns two separate pages at once, Delegations of DelegationDto and DelegationLogs of
 * DelegationLogDto, under one GetDelegationsResponseStatus Status.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetDelegationsResponse : BaseResponse<GetDelegationsResponseStatus>
    {
        [DataMember]
        public PagedDto<DelegationDto> Delegations { get; set; }

        [DataMember]
        public PagedDto<DelegationLogDto> DelegationLogs { get; set; }
    }
}
