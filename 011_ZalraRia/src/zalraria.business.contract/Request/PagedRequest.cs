/*
 * Item request with a page number and size. Both stay 0 unless a caller sets them, because no
 * defaults are given.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PagedRequest:ItemRequest
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }
    }
}
