/*
 * A general three-way result set: success, an unspecified failure, or a request rejected as not
 * valid.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    /// <summary>
    /// Operasyonun cevap kodları.
    /// </summary>
    [DataContract]
    public enum OldResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] RequestNotValid = 3
    }
}
