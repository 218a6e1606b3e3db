/*
 * Returns integration info as one Item, as a paged Items set or as an IsExists flag, under an
 * OldResponseStatus Status.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    public class IntegrationInfoResponse : BaseResponse<OldResponseStatus>
    {
        [DataMember]
        public bool IsExists { get; set; }

        [DataMember]
        public IntegrationInfoDto Item { get; set; }

        [DataMember]
        public PagedDto<IntegrationInfoDto> Items { get; set; }

        public IntegrationInfoResponse()
        {
            // Items starts as a PagedDto built from three zeros and an empty list, so it is
            // non-null before any page is assigned.
            Items = new PagedDto<IntegrationInfoDto>(0, 0, 0, new List<IntegrationInfoDto>());
        }
    }
}
