/*
 * Adds an active/inactive flag to the inherited item request.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeStatusRequest : ItemRequest
    {
        [DataMember]
        public bool IsActive { get; set; }
    }
}
