/*
 * Request recording a laboratory device used in an emission measurement, given by id, uid and
 * name, with Tur as an integer code.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonKullanilanLaboratuvarCihaziRequest : BaseRequest
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        public string LaboratuvarCihazi { get; set; }
        public string OlcumBilgisiUid { get; set; }
        public int Tur { get; set; }

        public bool IsNotValid()
        {
            // Checks only Uid and Guncelleyen, so a LaboratuvarCihaziId of 0 is accepted.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
