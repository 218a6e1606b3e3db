/*
 * Records a delegation from a giving user to a receiving user in a company, from StartedAt to
 * EndedAt. The type has no DataContract attribute, so data-contract serializers take every public
 * read/write property.
 */
namespace zalraria.business.contract.Dto
{
    using System;
    using Zalbeno.Common.Models;

    public class DelegationDto : BaseDto
    {
     
        public int CompanyId { get; set; }

        public string GivingUser { get; set; }
        public string GivingUserName { get; set; }

        public string ReceivingUser { get; set; }
        public string ReceivingUserName { get; set; }

        public DateTime StartedAt { get; set; }
        public DateTime EndedAt { get; set; }

    }
}
