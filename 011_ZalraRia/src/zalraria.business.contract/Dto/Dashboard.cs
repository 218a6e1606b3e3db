/*
 * Holds a dashboard's description, its Html and Script as raw strings, and an IsDefault flag.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;
    [DataContract]
    public class DashboardDto : BaseDto
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Html { get; set; }

        [DataMember]
        public string Script { get; set; }
        [DataMember]
        public bool IsDefault { get; set; }
    }
}
