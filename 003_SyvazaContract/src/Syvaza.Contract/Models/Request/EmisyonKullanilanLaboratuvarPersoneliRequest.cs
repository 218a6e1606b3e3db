/*
 * Request recording laboratory staff used in an emission measurement, given by id, uid and name,
 * with Tur as an integer code.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonKullanilanLaboratuvarPersoneliRequest : BaseRequest
    {
        public string EmisyonUid { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string OlcumBilgisiUid { get; set; }
        public int Tur { get; set; }

        public bool IsNotValid()
        {
            // Checks only Uid and Guncelleyen, so a LaboratuvarPersoneliId of 0 is accepted.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
