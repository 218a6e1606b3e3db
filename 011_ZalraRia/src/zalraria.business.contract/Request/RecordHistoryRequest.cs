/*
 * A paged request whose constructor sets Type to RecordHistory; it adds no members of its own.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class RecordHistoryRequest : PagedRequest
    {
        public RecordHistoryRequest()
        {
            Type = PermissionTypeCustomObject.RecordHistory;
        }
    }
}
