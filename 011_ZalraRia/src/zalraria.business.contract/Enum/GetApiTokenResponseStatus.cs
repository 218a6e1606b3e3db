/*
 * Outcome codes for fetching one API token; ApiTokenNotExists is 3, as in the delete enum.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetApiTokenResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        ApiTokenNotExists = 3
    }
}
