/*
 * Common serialized DTO members: a long Id, a string PublicId, Name and IsActive.
 */
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class BaseDto
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
