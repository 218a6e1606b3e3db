/*
 * Returns notifier settings as one Item, as a paged Items set or as an IsExists flag, plus an
 * OutputPath string, under an OldResponseStatus Status.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    public class NotifierSettingResponse : BaseResponse<OldResponseStatus>
    {
        [DataMember]
        public bool IsExists { get; set; }

        [DataMember]
        public NotifierSettingDto Item { get; set; }

        /// <summary>
        /// Unlike in IntegrationInfoResponse, Items gets no default here and stays null until it is
        /// assigned.
        /// </summary>
        [DataMember]
        public Zalbeno.Common.Models.PagedDto<NotifierSettingDto> Items { get; set; }

        [DataMember]
        public string OutputPath { get; set; }
    }
}
