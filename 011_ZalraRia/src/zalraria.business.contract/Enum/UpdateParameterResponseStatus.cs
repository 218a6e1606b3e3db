/*
 * Result codes for a company parameter update, separating an invalid request from a parameter that
 * does not exist.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum UpdateParameterResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] RequestNotValid = 3,
        [EnumMember] CompanyParameterNotExists = 4
    }
}
