/*
 * Links one lab personnel member (id, uid, name) to an emission record and a measurement info uid.
 * The row is tagged with an int Tur, which is not restricted to its documented codes.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class EmisyonKullanilanLaboratuvarPersoneliDto : BaseDto
    {
        public string EmisyonUid { get; set; }

        public int LaboratuvarPersoneliId { get; set; }

        public string LaboratuvarPersoneliUid { get; set; }

        public string LaboratuvarPersoneli { get; set; }

        public string OlcumBilgisiUid { get; set; }
        
        /// <summary>
        /// 10 Fiile Emisyon
        /// 80 Fiile + 90 Yerinde
        /// 130 Gürültü Emisyon
        /// </summary>
        public int Tur { get; set; }
    }
}
