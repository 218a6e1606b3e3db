/*
 * Adds an active flag and an all-items flag to the inherited item action request.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ItemActionRequestWithIsActive : ItemActionRequest
    {
        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsAll { get; set; }
    }
}
