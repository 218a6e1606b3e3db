/*
 * Carries a feedback email and message. CreatedAt is a string, so its date format is whatever the
 * code that fills it chooses.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;
    [DataContract]
    public class FeedbackInfo : ZalbenoDto
    {
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string CreatedAt { get; set; }
    }
}
