/*
 * Request for a measured value with three readings and an average, all as strings, linked by
 * EmisyonUid, KaynakOlcumUid and ParametreUid.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class EmisyonOlcumDegeriRequest : BaseRequest
   {
      public string EmisyonUid { get; set; }
      public string Deger1 { get; set; }
      public string Deger2 { get; set; }
      public string Deger3 { get; set; }
      public string OrtalamaDeger { get; set; }
      public string KaynakOlcumUid { get; set; }
      public int BirimId { get; set; }
      public string ParametreUid { get; set; }

      /// <summary>
      /// True for a malformed Uid or Guncelleyen below 1; the readings and the average are not
      /// examined.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
