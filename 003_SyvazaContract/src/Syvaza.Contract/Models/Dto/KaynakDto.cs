/*
 * Describes one Kaynak with its Firma and Tesis links and a TesisKrokisi file reference, all as
 * settable properties on top of BaseDto.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class KaynakDto : BaseDto
    {
        #region Properties

        public string KaynakAdi { get; set; }

        /// <summary>
        /// The coordinates and every dimension or capacity value are strings, so no parsing, units
        /// or range checks happen in this type.
        /// </summary>
        public string CografiKoordinatX { get; set; }
        public string CografiKoordinatY { get; set; }
        public string BacaCapi { get; set; }
        public string YakitMiktari { get; set; }
        public string FirmaUid { get; set; }
        public int FirmaId { get; set; }
        /// <summary>
        /// FirmaveTesis is a single string set independently of the Firma and Tesis fields.
        /// </summary>
        public string FirmaveTesis { get; set; }
        public string TesisUid { get; set; }
        public string Tesis { get; set; }
        public string BacaYuksekligiCatidan { get; set; }
        public string BacaYuksekligiYerden { get; set; }
        public string BacaYuksekligiDirsekFan { get; set; }
        public string IsilGucu { get; set; }
        public string TesisKrokisiUid { get; set; }
        public string TesisKrokisi { get; set; }

        #endregion Properties
    }
}
