/*
 * Outcome codes for deleting a parameter; ParameterNotExists is 3 after Success and Unknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum DeleteParameterResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        ParameterNotExists = 3
    }
}
