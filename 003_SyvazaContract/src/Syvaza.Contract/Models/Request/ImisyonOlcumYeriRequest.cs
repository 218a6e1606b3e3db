/*
 * Request for a location under an ImisyonUid, with X and Y coordinates and a number, all held as
 * strings.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class ImisyonOlcumYeriRequest : BaseRequest
   {
      public string Aciklama { get; set; }
      public string ImisyonUid { get; set; }
      public string CografiKoordinatX { get; set; }
      public string CografiKoordinatY { get; set; }
      public string OlcumYeriNumarasi { get; set; }

      /// <summary>
      /// Rejects a malformed Uid or Guncelleyen below 1.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
