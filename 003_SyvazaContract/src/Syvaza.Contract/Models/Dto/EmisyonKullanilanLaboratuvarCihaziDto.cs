/*
 * Links one Emisyon record, by EmisyonUid, to a LaboratuvarCihazi given as id, Uid and label, plus
 * an OlcumBilgisiUid and an integer Tur.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class EmisyonKullanilanLaboratuvarCihaziDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }

        public string LaboratuvarCihazi { get; set; }
        public string OlcumBilgisiUid { get; set; }
        /// <summary>
        /// Tur is a raw int with no display-name property here.
        /// </summary>
        public int Tur { get; set; }

        #endregion Properties
    }
}
