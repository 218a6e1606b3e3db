/*
 * An entry of LaboratuvarDto.BelgeParametreleri, describing one line by Mevzuat, Kapsam,
 * Parametre, Metot and MKPM, each as a name/Uid pair and most also with an int id. Limits and
 * method notes stay as text, and the MKPM validity range uses nullable dates so a missing bound is
 * null.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LaboratuvarBelgeParametresiDto : BaseDto
    {
        #region Properties

        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public string Mevzuat { get; set; }
        public string MevzuatUid { get; set; }
        /// <summary>
        /// Mevzuat, Kapsam, Parametre and Metot come both as a Uid string and an int id; nothing
        /// here keeps the two in step.
        /// </summary>
        public int MevzuatId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public int LimitBirimiId { get; set; }
        /// <summary>
        /// Limits are strings, so comparing them with measured values needs parsing outside this
        /// class.
        /// </summary>
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string DeneyTalimatlari { get; set; }
        public string DeneyTalimatlariUid { get; set; }
        public int KapsamId { get; set; }
        public int ParametreId { get; set; }
        public int MetotId { get; set; }
        public string BasvuruUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string OlcumBelirsizligiveMetotTeyidi { get; set; }
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }
        public bool Gorus { get; set; }
        public string MetotAciklama { get; set; }
        public DateTime? MKPMGecerlilikBaslangicTarihi { get; set; }
        public DateTime? MKPMGecerlilikBitisTarihi { get; set; }
        public string LimitBirimi { get; set; }
        public string Laboratuvar { get; set; }

        #endregion Properties
    }
}
