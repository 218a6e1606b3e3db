/*
 * Request for a log entry bound to KayitUid, typed by LogTuruId and IslemTuruId.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class KayitLogRequest : BaseRequest
   {
      public string Ad { get; set; }
      public string Aciklama { get; set; }
      public string KayitUid { get; set; }
      public int LogTuruId { get; set; }
      public int IslemTuruId { get; set; }

      /// <summary>
      /// True for a malformed Uid or Guncelleyen below 1; the ids are not range-checked.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
