/*
 * Request model linking a Numune to KapsamUid, ParametreUid and MetotUid, plus a Tablo given both
 * as a Uid and as text.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class NumuneBelgeParametresiRequest : BaseRequest
   {
      public string NumuneUid { get; set; }
      public string KapsamUid { get; set; }
      public string ParametreUid { get; set; }
      public string MetotUid { get; set; }
      public string TabloUid { get; set; }
      public string Tablo { get; set; }

      /// <summary>
      /// Checks only the inherited Uid and Guncelleyen, none of the link fields.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
