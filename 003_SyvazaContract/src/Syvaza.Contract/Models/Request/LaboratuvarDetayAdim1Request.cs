/*
 * Adds laboratory name and accreditation number to LaboratuvarRequest, with no validation of its
 * own.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarDetayAdim1Request : LaboratuvarRequest
    {
        public string LaboratuvarAdi { get; set; }

        public string AkreditasyonNumarasi { get; set; }
    }
}
