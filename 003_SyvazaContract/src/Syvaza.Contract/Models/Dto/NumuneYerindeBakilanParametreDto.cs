/*
 * Holds one YerindeBakilanParametre row: its Uid, the Parametre and Metot as Uid and label, a
 * LimitBirimiId with its derived name, the Deger as a string and a MetotAciklama note.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class NumuneYerindeBakilanParametreDto : BaseDto
    {
        #region Properties

        public string YerindeBakilanParametreUid { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        /// <summary>
        /// LimitBirimi reads as empty for an id of 0 and otherwise returns the LimitBirimi
        /// DisplayName.
        /// </summary>
        public int LimitBirimiId { get; set; }
        public string LimitBirimi => LimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(LimitBirimiId).DisplayName : string.Empty;
        public string Deger { get; set; }
        public string MetotAciklama { get; set; }

        #endregion Properties
    }
}
