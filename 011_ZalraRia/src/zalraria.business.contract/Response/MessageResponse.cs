/*
 * Extends ZalbenoResponse with both a PagedDto page of MessageDto in Messages and a single
 * MessageDto in Item.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class MessageResponse : ZalbenoResponse
    {
        [DataMember]
        public PagedDto<MessageDto> Messages { get; set; }

        [DataMember]
        public MessageDto Item { get; set; }
    }
}
