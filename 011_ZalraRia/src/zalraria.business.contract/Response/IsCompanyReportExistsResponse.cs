/*
 * Extends ZalbenoResponse with a single IsExists flag.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class IsCompanyReportExistsResponse : ZalbenoResponse
    {
        [DataMember]
        public bool IsExists { get; set; }
    }
}
