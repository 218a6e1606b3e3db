/*
 * Outcome codes for exporting a company; CompanyNotFound is 3, as in the get-company enum.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ExportCompanyResponseStatus
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        CompanyNotFound = 3
    }
}
