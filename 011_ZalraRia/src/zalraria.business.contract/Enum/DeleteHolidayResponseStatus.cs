/*
 * Outcome codes for deleting a holiday, laid out member for member like the delegation and user
 * delete enums.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum DeleteHolidayResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Uknown = 2,
        [EnumMember]
        HolidayNotFound = 3,
        [EnumMember]
        HolidayCanBeDeleted = 4
    }
}
