/*
 * Gives PagedDto of KeyValue a type of its own; both constructors only pass their arguments
 * through to the base.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class PagedKeyValue : PagedDto<KeyValue>
    {
        public PagedKeyValue()
        {
        }

        public PagedKeyValue(int pageNumber, int pageSize, int totalItemCount, List<KeyValue> items)
            : base(pageNumber, pageSize, totalItemCount, items)
        {
        }
    }
}
