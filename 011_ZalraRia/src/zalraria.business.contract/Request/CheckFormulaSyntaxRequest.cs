/*
 * Holds a formula string and the public id of its custom object for a syntax check.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class CheckFormulaSyntaxRequest : BaseRequest
    {
        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }
    }
}
