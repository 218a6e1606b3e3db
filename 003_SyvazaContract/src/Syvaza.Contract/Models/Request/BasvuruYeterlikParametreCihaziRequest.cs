/*
 * Request model pairing BelgeParametresiUid with BasvuruUid on top of BaseRequest.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
   public class BasvuruYeterlikParametreCihaziRequest : BaseRequest
   {
      public string BelgeParametresiUid { get; set; }
      public string BasvuruUid { get; set; }

      /// <summary>
      /// Invalid on a bad inherited Uid or a Guncelleyen below 1.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
