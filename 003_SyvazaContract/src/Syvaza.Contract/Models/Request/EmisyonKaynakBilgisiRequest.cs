/*
 * Request form carrying the source text fields of EmisyonKaynakBilgisiDto, linked by EmisyonUid,
 * plus two flags and Uid sets for an IsBirlikci and a Taseron laboratory with device, staff,
 * laboratory and parameter. Only the inherited Uid and Guncelleyen decide IsNotValid.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class EmisyonKaynakBilgisiRequest : BaseRequest
   {
      public string EmisyonUid { get; set; }
      public string KaynakNumarasi { get; set; }
      public string CografiKoordinatX { get; set; }
      public string CografiKoordinatY { get; set; }
      public string IsilGucu { get; set; }
      public string BacaCapi { get; set; }
      public string BacaYuksekligiCatidan { get; set; }
      public string BacaYuksekligiYerden { get; set; }
      public string YakitMiktari { get; set; }
      public string YakitTuru { get; set; }
      public string LaboratuvarUid { get; set; }
      public string KaynakUid { get; set; }
      /// <summary>
      /// The flags and their Uid groups are independent members; nothing here clears or checks
      /// those Uids when a flag is false.
      /// </summary>
      public bool IsbirlikciLaboratuvarVarMi { get; set; }
      public bool TaseronLaboratuvarMi { get; set; }
      public string IsBirlikciLaboratuvarCihaziUid { get; set; }
      public string IsBirlikciLaboratuvarPersoneliUid { get; set; }
      public string IsBirlikciLaboratuvarUid { get; set; }
      public string IsBirlikciParametreUid { get; set; }
      public string MetotUid { get; set; }
      public string ParametreUid { get; set; }
      public string TaseronLaboratuvarCihaziUid { get; set; }
      public string TaseronLaboratuvarPersoneliUid { get; set; }
      public string TaseronLaboratuvarUid { get; set; }
      public string TaseronParametreUid { get; set; }

      /// <summary>
      /// Returns true when Guncelleyen is 0 or negative, or when StringHelper.IsNotUid rejects Uid.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
