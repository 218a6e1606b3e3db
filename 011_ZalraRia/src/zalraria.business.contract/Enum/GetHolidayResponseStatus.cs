/*
 * Result codes for fetching one holiday, with a distinct code when no holiday matches.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetHolidayResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] HolidayNotFound = 3
    }
}
