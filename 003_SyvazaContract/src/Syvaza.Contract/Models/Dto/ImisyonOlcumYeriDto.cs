/*
 * Holds one measurement point of an Imisyon record, keyed by ImisyonUid, with X and Y coordinates
 * and a point number all kept as strings.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ImisyonOlcumYeriDto : BaseDto
    {
        #region Properties

        public string ImisyonUid { get; set; }
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string OlcumYeriNumarasi { get; set; }

        #endregion Properties
    }
}
