/*
 * Records one log entry against a KayitUid, with LogTuru and IslemTuru each stored as an id and a
 * separately settable label that nothing keeps in step.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class KayitLogDto : BaseDto
    {
        #region Properties

        public int LogTuruId { get; set; }
        public string LogTuru { get; set; }
        public int IslemTuruId { get; set; }
        public string IslemTuru { get; set; }
        public string KayitUid { get; set; }

        #endregion Properties
    }
}
