/*
 * Request for one reading tied to an ImisyonUid and an OlcumYeriUid, with coordinate and value as
 * strings and a device list that starts null.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using System.Collections.Generic;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class ImisyonOlcumBilgisiRequest : BaseRequest
   {
      public string ImisyonUid { get; set; }
      public string Koordinat { get; set; }
      public string OlcumDegeri { get; set; }
      public DateTime OlcumBaslangicTarihi { get; set; }
      public DateTime OlcumBitisTarihi { get; set; }
      public string OlcumYeriUid { get; set; }
      public List<string> LaboratuvarCihazlari { get; set; }

      /// <summary>
      /// True for a malformed Uid or Guncelleyen below 1.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
