/*
 * Request body derived from BaseRequest with a type string and uid and name values.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class YazismaKanaliRequest : BaseRequest
    {
        public string YazismaTipi { get; set; }
        public string YazisilanUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarAdi { get; set; }

        
        /// <summary>
        /// Checks only Uid and Guncelleyen (at least 1). The type and uid fields may be empty.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
