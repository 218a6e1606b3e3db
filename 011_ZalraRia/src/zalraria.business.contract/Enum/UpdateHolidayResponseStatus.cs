/*
 * Result codes for a holiday update, covering an invalid request, a missing holiday and a holiday
 * that already exists.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdateHolidayResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknow = 2,
        [EnumMember] RequestNotValid = 3,
        [EnumMember] HolidayNotFound = 4,
        [EnumMember] HolidayExist = 5
    }
}
