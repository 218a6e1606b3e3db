/*
 * Request body derived from BaseRequest that carries uids and a description for one file entry,
 * with a minimal validation check.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarDetayAdim3Request : BaseRequest
    {
        public string LaboratuvarUid { get; set; }
        public string BasvuruUid { get; set; }
        public int DosyaTuruId { get; set; }
        public string DosyaTuru { get; set; }
        public string Aciklama { get; set; }
        public string DosyaUid { get; set; }

        
        /// <summary>
        /// True when Uid fails StringHelper.IsNotUid or Guncelleyen is below 1. None of the file
        /// fields are checked, so DosyaUid may be absent.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
