/*
 * Outcome codes for adding a parameter, as a data contract with four explicitly numbered members
 * from 1 to 4.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddParameterResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        RequestNotValid = 3,
        [EnumMember]
        CompanyParameterExists = 4
    }
}
