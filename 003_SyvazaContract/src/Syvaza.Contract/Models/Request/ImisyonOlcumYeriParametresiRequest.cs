/*
 * Request linking MKPM entries and a value type id to an immission measurement location, with one
 * check for single edits and one for multi-insert, as in the emission and noise variants.
 */
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class ImisyonOlcumYeriParametresiRequest : BaseRequest
    {
        public string ImisyonUid { get; set; }
        public string OlcumYeriUid { get; set; }
        public List<string> MKPMler { get; set; }
        public string MKPMUid { get; set; }
        public int DegerTuruId { get; set; }

        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }

        public bool IsNotValidForMultiInsert()
        {
            // Reduces to IsNotUid(ImisyonUid) || IsNotUid(OlcumYeriUid) || Guncelleyen < 1,
            // leaving the inherited Uid unchecked.
            return (!(!StringHelper.IsNotUid(ImisyonUid) && !StringHelper.IsNotUid(OlcumYeriUid)) || Guncelleyen < 1);
        }
    }
}
