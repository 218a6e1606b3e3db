/*
 * Request model tying a Kaynak, given by id, Uid and text, to a YakitTuru given by id and text.
 */
namespace Syvaza.Contract.Models.Request
{
   using Core.Helpers;
   using Core.Models;
   public class KaynakYakitTuruRequest : BaseRequest
   {
      public int KaynakId { get; set; }
      public string KaynakUid { get; set; }
      public string Kaynak { get; set; }
      public string Ad { get; set; }
      public string Aciklama { get; set; }
      public int YakitTuruId { get; set; }
      public string YakitTuru { get; set; }

      /// <summary>
      /// Invalid on a bad Uid or a Guncelleyen below 1.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
