/*
 * Request linking MKPM entries to a noise-and-vibration measurement location, with a single-record
 * check and a multi-insert check.
 */
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class GurultuOlcumYeriParametresiRequest : BaseRequest
    {
        public string GurultuTitresimUid { get; set; }
        public string OlcumYeriUid { get; set; }
        public List<string> MKPMler { get; set; }
        public string MKPMUid { get; set; }

        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }

        public bool IsNotValidForMultiInsert()
        {
            // Equivalent to IsNotUid(GurultuTitresimUid) || IsNotUid(OlcumYeriUid) || Guncelleyen
            // < 1. With an accepted GurultuTitresimUid but a rejected OlcumYeriUid, it returns
            // true.
            return (!(!StringHelper.IsNotUid(GurultuTitresimUid) && !StringHelper.IsNotUid(OlcumYeriUid)) || Guncelleyen < 1);
        }
    }
}
