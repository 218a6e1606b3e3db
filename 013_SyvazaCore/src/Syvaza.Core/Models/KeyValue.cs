/*
 * Key/value pairs, and one page of them whose paging flags are worked out from the total and page
 * size.
 */
using System;
using System.Collections.Generic;

namespace Syvaza.Core.Models
{
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class PagedKeyValue
    {
        public int Number { get; set; }
        public int Size { get; set; }
        public long TotalCount { get; set; }
        public int TotalPageCount { get; set; }
        public bool HasPreviousPage { get; set; }
        public bool HasNextPage { get; set; }
        public List<KeyValue> Items { get; set; }

        public PagedKeyValue()
        {
            Items = new List<KeyValue>();
        }

        public PagedKeyValue(int pageNumber, int pageSize, long totalCount, List<KeyValue> items)
        {
            Items = new List<KeyValue>(items);
            Number = pageNumber;
            Size = pageSize;
            TotalCount = totalCount;
            // Page counts round up, so 25 rows at 10 per page give 3 pages. Number is zero-based,
            // so page 0 has no previous page and page 2 has no next.
            TotalPageCount = (int)Math.Ceiling(totalCount / (double)pageSize);
            HasPreviousPage = Number > 0;
            HasNextPage = Number + 1 < TotalPageCount;
        }
    }
}
