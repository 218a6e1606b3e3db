/*
 * Data carrier pairing an int Puan with an int and a string for CezaSonucuTuru, plus a name/Uid
 * pair for CezaKonusu.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class CezaTuruDto : BaseDto
    {
        #region Properties

        public int Puan { get; set; }
        public int CezaSonucuTuruId { get; set; }
        public string CezaSonucuTuru { get; set; }
        public string CezaKonusu { get; set; }
        public string CezaKonusuUid { get; set; }

        #endregion Properties
    }
}
