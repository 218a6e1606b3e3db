/*
 * An entry of GurultuTitresimDto.KaynakBilgileri, linked back through an EmisyonUid string, with
 * text coordinates and an int OlcumYeriId.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GurultuTitresimKaynakBilgisiDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public string KoordinatX { get; set; }
        public string KoordinatY { get; set; }
        public int OlcumYeriId { get; set; }

        #endregion Properties
    }
}
