/*
 * Logs a delegation between a giving user and a receiving user in a company, keeping each user's
 * key alongside their display name.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DelegationLogDto : BaseDto
    {
        [DataMember]
        public string GivingUser { get; set; }
        [DataMember]
        public string GivingUserName { get; set; }

        [DataMember]
        public string ReceivingUser { get; set; }
        [DataMember]
        public string ReceivingUserName { get; set; }

        /// <summary>
        /// The type is stored both as the numeric DelegationTypeId and as the DelegationType
        /// string, and nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public int DelegationTypeId { get; set; }
        [DataMember]
        public string DelegationType { get; set; }

        /// <summary>
        /// DelegationDate and CreatedAt are both non-nullable, so an unset date serializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DelegationDate { get; set; }

        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public DateTime CreatedAt { get; set; }
    }
}
