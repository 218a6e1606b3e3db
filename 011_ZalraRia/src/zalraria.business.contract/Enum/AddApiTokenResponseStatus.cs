/*
 * Outcome codes for adding an API token, exposed as a WCF data contract starting at 1.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum AddApiTokenResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        ArgumentNotValid = 3
    }
}
