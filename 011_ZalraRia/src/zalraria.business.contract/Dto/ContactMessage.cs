/*
 * Holds a contact message for one company, with the sender email, subject and body. IsRead is a
 * plain bool, so it starts false until it is set.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class ContactMessageDto : BaseDto
    {
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Subject { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public bool IsRead { get; set; }
    }
}
