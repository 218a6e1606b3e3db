/*
 * Carries the current company id, user id and culture for a request, and marks it with the empty
 * INonSecureAction interface.
 */
using System.Globalization;
using System.Runtime.Serialization;
using Zalbeno.Common.Security;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class NonSecureRequest : INonSecureAction
    {
        [DataMember]
        public long CurrentCompanyId { get; set; }

        [DataMember]
        public long CurrentUserId { get; set; }

        [DataMember]
        public CultureInfo CurrentCulture { get; set; }
    }
}
