/*
 * Extends UsersRequest with a single IsAll flag.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class UsersWithIsActiveRequest : UsersRequest
    {

        [DataMember]
        public bool IsAll { get; set; }
    }
}
