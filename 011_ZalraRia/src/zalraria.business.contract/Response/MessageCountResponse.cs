/*
 * Extends ZalbenoResponse with a Count held as a long.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class MessageCountResponse : ZalbenoResponse
    {
        [DataMember]
        public long Count { get; set; }
    }
}
