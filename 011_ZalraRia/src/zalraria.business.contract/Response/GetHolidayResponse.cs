/*
 * Carries a single HolidayDto with a GetHolidayResponseStatus Status and the inherited Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetHolidayResponse : BaseResponse<GetHolidayResponseStatus>
    {
        [DataMember]
        public HolidayDto Holiday { get; set; }
    }
}
