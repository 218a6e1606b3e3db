using System;
using System.Collections.Generic;

namespace Syvaza.Data.Entity
{
    public class PagedList<TEntity> where TEntity : BaseEntity
    {

        /// <summary>
        ///     Current page number.
        /// </summary>
        /// <remarks>Used to calculate skip value.</remarks>
        public int Number { get; set; }

        /// <summary>
        ///     Page size.
        /// </summary>
        /// <remarks>Used to calculate skip value.</remarks>
        /// <remarks>Take this amount of items.</remarks>
        public int Size { get; set; }

        /// <summary>
        ///     Total items count in the Source.
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        ///     Calculated amount of pages.
        /// </summary>
        public int TotalPageCount { get; set; }


        /// <summary>
        ///     Has previouse page.
        /// </summary>
        public bool HasPreviousPage { get; set; }

        /// <summary>
        ///     Has next page.
        /// </summary>
        public bool HasNextPage { get; set; }

        /// <summary>
        ///     Items.
        /// </summary>
        public List<TEntity> Items { get; set; }

        /// <summary>
        ///     Main constructor
        /// </summary>
        /// <param name="pageNumber">Current page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="totalCount">Total items count in the Source.</param>
        /// <param name="source">Items</param>
        public PagedList(int pageNumber, int pageSize, long totalCount, List<TEntity> source)
        {
            Items = new List<TEntity>();
            // Copies the elements into a new list, so later changes to the caller's list do not
            // show here; a null source throws.
            Items.AddRange(source);

            Number = pageNumber;
            Size = pageSize;
            TotalCount = totalCount;
            // Rounded up so a partial last page counts: 45 items at size 10 gives 4.5, so 5 pages.
            // pageSize must be positive.
            TotalPageCount = (int)Math.Ceiling(totalCount / (double)pageSize);

            // Pages are 1-based; with zero items TotalPageCount is 0, so both flags are false.
            HasPreviousPage = Number > 1;
            HasNextPage = Number < TotalPageCount;
        }
    }
}
