/*
 * Request model pairing BelgeParametresiUid with LaboratuvarUid.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class LaboratuvarParametreCihaziRequest : BaseRequest
   {
      public string BelgeParametresiUid { get; set; }
      public string LaboratuvarUid { get; set; }

      /// <summary>
      /// Invalid when Uid fails StringHelper.IsNotUid or Guncelleyen is below 1.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
