/*
 * Mirrors EmisyonOlcumDegeriDto for Imisyon records, keyed by ImisyonUid and OlcumYeri instead of
 * a Kaynak. It holds three string readings, a separately set average, and Parametre, Mevzuat,
 * Kapsam and Metot as Uid and label pairs.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ImisyonOlcumDegeriDto : BaseDto
    {
        #region Properties

        public string ImisyonUid { get; set; }
        public string OlcumYeriUid { get; set; }
        public string OlcumYeri { get; set; }
        /// <summary>
        /// Birim is the LimitBirimi DisplayName for BirimId above zero and empty otherwise; unlike
        /// the emisyon counterpart, there is no DegerTuru here.
        /// </summary>
        public int BirimId { get; set; }
        public string Birim => BirimId > 0 ? Enumeration.FromValue<LimitBirimi>(BirimId).DisplayName : string.Empty;
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string Deger1 { get; set; }
        public string Deger2 { get; set; }
        public string Deger3 { get; set; }
        public string OrtalamaDeger { get; set; }
        public string MKPMUid { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string MetotAciklama { get; set; }

        #endregion Properties
    }
}
