/*
 * Extends the paged action request with a start date, an end date, a company id and a user public
 * id. Both dates are non-nullable, so an unset date is DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class LoginLogRequest : PagedActionRequest
    {
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public int FilteredCompanyId { get; set; }

        [DataMember]
        public string UserPublicId { get; set; }
    }
}
