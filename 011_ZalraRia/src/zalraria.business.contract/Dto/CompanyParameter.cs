/*
 * Pairs a string parameter value with the CompanyId it belongs to, for data-contract
 * serialization.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class CompanyParameterDto : BaseDto
    {
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public int CompanyId { get; set; }
    }
}
