/*
 * Holds one measurement row tied to an Emisyon record by EmisyonUid, with a Laboratuvar and a
 * Kaynak each given as Uid and label, and an OlcumSirasiId whose name is derived.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;
    using Enumerations;
    using System;

    #endregion Using Directives

    public class EmisyonOlcumBilgisiDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        /// <summary>
        /// The measured quantities are all strings, so this type does no parsing, unit handling or
        /// range checking; the format is whatever the producer sets.
        /// </summary>
        public string GazSicakligi { get; set; }
        public string Oksijen { get; set; }
        public string Basinc { get; set; }
        public string Nem { get; set; }
        public string BacaGaziHizi { get; set; }
        public string BacaGaziDebisi { get; set; }
        public string YanmaVerimi { get; set; }
        public string NormalSartlardaBacaGaziDebisi { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        /// <summary>
        /// OlcumSirasi returns the OlcumSirasi enumeration's DisplayName for ids above zero and an
        /// empty string for 0, which is the default.
        /// </summary>
        public int OlcumSirasiId { get; set; }
        public string OlcumSirasi => OlcumSirasiId > 0 ? Enumeration.FromValue<OlcumSirasi>(OlcumSirasiId).DisplayName : string.Empty;
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }

        #endregion Properties
    }
}
