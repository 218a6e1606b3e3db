/*
 * Request model that adds three string fields to BaseRequest.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
   public class BasvuruYeterlikCikarilacakBelgeParametresiRequest : BaseRequest
   {
      public string Aciklama { get; set; }
      public string BasvuruUid { get; set; }
      public string MetotUid { get; set; }

      /// <summary>
      /// True when Uid fails StringHelper.IsNotUid or Guncelleyen is zero or negative.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
