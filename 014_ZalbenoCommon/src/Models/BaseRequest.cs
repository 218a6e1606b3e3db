/*
 * Serialized request context carrying company and user ids, a culture and an API flag.
 */
using System.Globalization;
using System.Runtime.Serialization;

namespace Zalbeno.Common.Models
{
    [DataContract]
    public class BaseRequest
    {
        [DataMember]
        public long CurrentCompanyId { get; set; }

        [DataMember]
        public long CurrentUserId { get; set; }

        [DataMember]
        public CultureInfo CurrentCulture { get; set; }

        [DataMember]
        public bool IsApiRequest { get; set; }

        /// <summary>
        /// True when either id is below 1, e.g. company 5 with user 0.
        /// </summary>
        public bool IsNotValid()
        {
            return CurrentCompanyId < 1 || CurrentUserId < 1;
        }
    }
}
