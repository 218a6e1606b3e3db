/*
 * An entry of EmisyonDto.KaynakBilgileri, linked back by EmisyonUid, carrying coordinates and
 * measurements as free text and one int total.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class EmisyonKaynakBilgisiDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        /// <summary>
        /// This coordinate and the sizes and amounts that follow are strings, so no numeric parsing
        /// or unit check happens in this class.
        /// </summary>
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string IsilGucu { get; set; }
        public string BacaCapi { get; set; }
        public string BacaYuksekligiCatidan { get; set; }
        public string BacaYuksekligiYerden { get; set; }
        public string YakitMiktari { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        public string YakitTuru { get; set; }
        public string KaynakNumarasi { get; set; }
        /// <summary>
        /// The only numeric measurement here; it reads 0 when unset.
        /// </summary>
        public int ToplamOlcumSuresi { get; set; }

        #endregion Properties
    }
}
