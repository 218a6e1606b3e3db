/*
 * Outcome codes for changing a company's status, with CompanyNotExists as 3 beside Success and
 * Unknown.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public enum ChangeStatusCompanyResponseStatus 
    {
        [EnumMember]
        Success = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        CompanyNotExists = 3    
    }
}
