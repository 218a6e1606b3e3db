/*
 * Data carrier with an int OnayTipiId, name/Uid pairs for DosyaSorumlusu and Onaylanacak, and
 * BelgeNumarasi and Laboratuvar as text.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DYSDto : BaseDto
    {
        #region Properties

        /// <summary>
        /// A plain int, so an unset value reads as 0.
        /// </summary>
        public int OnayTipiId { get; set; }
        public string DosyaSorumlusuAdi { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string OnaylanacakAdi { get; set; }
        public string OnaylanacakUid { get; set; }
        public string BelgeNumarasi { get; set; }
        public string Laboratuvar { get; set; }

        #endregion Properties
    }
}
