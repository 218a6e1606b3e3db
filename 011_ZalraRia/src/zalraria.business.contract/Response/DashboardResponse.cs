/*
 * Returns dashboards as a single Item, as an Items collection or as an IsExists flag, under an
 * OldResponseStatus Status.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    public class DashboardResponse : BaseResponse<OldResponseStatus>
    {
        [DataMember]
        public bool IsExists { get; set; }

        [DataMember]
        public DashboardDto Item { get; set; }

        [DataMember]
        public IEnumerable<DashboardDto> Items { get; set; }

        public DashboardResponse()
        {
            // Items starts as an empty list, so a new response enumerates as empty rather than
            // null.
            Items = new List<DashboardDto>();
        }
    }
}
