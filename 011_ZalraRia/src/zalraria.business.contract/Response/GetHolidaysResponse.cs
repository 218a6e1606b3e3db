/*
 * Returns holidays as a PagedDto page of HolidayDto under a GetHolidaysResponseStatus Status.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetHolidaysResponse : BaseResponse<GetHolidaysResponseStatus>
    {
        [DataMember]
        public PagedDto<HolidayDto> Holidays { get; set; }
    }
}
