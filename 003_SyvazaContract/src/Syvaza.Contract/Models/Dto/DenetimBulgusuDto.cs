/*
 * An entry of DenetimDto.DenetimBulgulari, linked to its parent by DenetimUid, holding CezaTuru,
 * CezaKonusu and CezaSonucuTuru as name/Uid or id pairs.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DenetimBulgusuDto : BaseDto
    {
        #region Properties

        public string DenetimUid { get; set; }
        public int BulguTipiId { get; set; }
        public string CezaTuruUid { get; set; }
        public string CezaTuru { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaKonusu { get; set; }
        public int CezaSonucuTuruId { get; set; }
        /// <summary>
        /// An int here, whereas CezaBasvurusuPuaniDto keeps CezaPuani as a string and the number in
        /// Puan.
        /// </summary>
        public int CezaPuani { get; set; }
        public string CezaSonucuTuru { get; set; }

        #endregion Properties
    }
}
