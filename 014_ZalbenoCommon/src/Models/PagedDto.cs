/*
 * A serializable page of results: one page's items plus the page number, page size and total item
 * count. The parameterless constructor starts Items as an empty list, while the other keeps
 * whatever list it is given, null included.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class PagedDto<T>
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public int TotalItemCount { get; set; }

        [DataMember]
        public List<T> Items { get; set; }

        public PagedDto()
        {
            Items = new List<T>();
        }

        public PagedDto(int pageNumber, int pageSize, int totalItemCount, List<T> items)
        {
            PageNumber = pageNumber;
            PageSize = pageSize;
            TotalItemCount = totalItemCount;
            Items = items;
        }
    }
}
