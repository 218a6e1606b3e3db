/*
 * File request with Ad, DosyaYolu and Tur text, whose IsNotValid checks only the inherited Uid and
 * Guncelleyen, not these three.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class DosyaRequest : BaseRequest
   {
      public string Ad { get; set; }
      public string DosyaYolu { get; set; }
      public string Tur { get; set; }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
