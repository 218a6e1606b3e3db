/*
 * Result codes for fetching one delegation, serialized by member name because of the DataContract
 * attributes.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// GetDelegationResponseStatus
    /// </summary>
    [DataContract]
    public enum GetDelegationResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] DelegationNotFound = 3
    }
}
