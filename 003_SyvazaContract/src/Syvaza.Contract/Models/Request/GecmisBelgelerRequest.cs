/*
 * Request model for a GecmisBelgeler record with Ad, Numara, Tarih and LaboratuvarUid.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using System;
   using Syvaza.Core.Models;
   public class GecmisBelgelerRequest : BaseRequest
   {
      public string Ad { get; set; }

      public string Numara { get; set; }

      public DateTime Tarih { get; set; }

      public string LaboratuvarUid { get; set; }

      /// <summary>
      /// Unlike most requests here, an empty Ad also makes the request invalid.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1 || StringHelper.IsEmpty(Ad);
      }
   }
}
