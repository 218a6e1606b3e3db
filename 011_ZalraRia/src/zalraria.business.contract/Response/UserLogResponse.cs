/*
 * Returns a paged set of user log entries on the shared response base.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class UserLogResponse : ZalbenoResponse
    {
        [DataMember]
        public PagedDto<UserLogDto> Logs { get; set; }
    }
}
