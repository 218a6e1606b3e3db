/*
 * Result codes for reading one company parameter, with a code for a missing parameter.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum GetParameterResponseStatus
    {
        [EnumMember] Success = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] CompanyParameterNotExists = 3
    }


}
