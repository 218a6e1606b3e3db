/*
 * Marks one company holiday by Day, with IsHalf set for a half day. Day is non-nullable, so an
 * unset day serializes as DateTime.MinValue.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class HolidayDto : BaseDto
    {
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public DateTime Day { get; set; }
        [DataMember]
        public bool IsHalf { get; set; }
    }

}
