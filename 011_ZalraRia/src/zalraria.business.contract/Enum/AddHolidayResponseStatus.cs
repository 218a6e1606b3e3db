/*
 * Outcome codes for adding a holiday; only members marked EnumMember, here every one, cross the
 * data contract.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddHolidayResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unkown = 2,
        [EnumMember]
        RequestNotValid = 3,
        [EnumMember]
        HolidayAlreadyExist = 4
    }
}
