/*
 * Data contract carrying an API token record: its owning company id, key, usage counter, creation
 * time and description, on top of whatever BaseDto supplies.
 */
using System.Runtime.Serialization;
using Zalbeno.Common.Models;

namespace zalraria.business.contract.Dto
{
    [DataContract]
    public class ApiTokenDto : BaseDto
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string TokenKey { get; set; }

        [DataMember]
        public long UsageCount { get; set; }

        [DataMember]
        public System.DateTime CreatedAt { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
