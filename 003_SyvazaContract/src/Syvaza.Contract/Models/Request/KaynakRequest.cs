/*
 * Request describing one entry under a TesisUid: name, coordinates, sizes and heights held as
 * strings, plus a list of YakitTurleri.
 */
namespace Syvaza.Contract.Models.Request
{
   using System.Collections.Generic;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class KaynakRequest : BaseRequest
   {
      public string TesisUid { get; set; }
      public int FirmaId { get; set; }
      public string FirmaveTesis { get; set; }
      public string KaynakAdi { get; set; }
      public string CografiKoordinatY { get; set; }
      public string CografiKoordinatX { get; set; }
      public string IsilGucu { get; set; }
      public string BacaCapi { get; set; }
      public string YakitMiktari { get; set; }
      public string BacaYuksekligiCatidan { get; set; }
      public string BacaYuksekligiYerden { get; set; }
      public string BacaYuksekligiDirsekFan { get; set; }
      /// <summary>
      /// Not initialized here, so it is null unless the caller sets it.
      /// </summary>
      public List<string> YakitTurleri { get; set; }

      /// <summary>
      /// True for a malformed Uid or Guncelleyen below 1; none of the size strings are parsed.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
