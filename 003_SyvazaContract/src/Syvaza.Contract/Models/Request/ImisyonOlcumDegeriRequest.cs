/*
 * Request model linking ImisyonUid, OlcumYeriUid, ParametreUid and LaboratuvarUid, with the unit
 * given both as BirimId and as Birim text.
 */
namespace Syvaza.Contract.Models.Request
{
   using Core.Helpers;
   using Core.Models;
   public class ImisyonOlcumDegeriRequest : BaseRequest
   {
      public string ImisyonUid { get; set; }
      public string OlcumYeriUid { get; set; }
      public int BirimId { get; set; }
      public string Birim { get; set; }
      public string ParametreUid { get; set; }
      public string LaboratuvarUid { get; set; }
      /// <summary>
      /// The three values and OrtalamaDeger are plain strings, so any numeric parsing or averaging
      /// happens outside this class.
      /// </summary>
      public string Deger1 { get; set; }
      public string Deger2 { get; set; }
      public string Deger3 { get; set; }
      public string OrtalamaDeger { get; set; }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
