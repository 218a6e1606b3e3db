/*
 * Item action request extended with paging and a sort direction.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PagedActionRequest : ItemActionRequest
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public bool IsAscending { get; set; }

        /// <summary>
        /// The base constructor runs first and sets Read; this one then defaults PageNumber to 0
        /// and PageSize to 5000 for callers who set no paging.
        /// </summary>
        public PagedActionRequest()
        {
            PageNumber = 0;
            PageSize = 5000;
        }
    }
}
