/*
 * Request model for a Bildirim, carrying user, record and group references plus a list of user
 * groups. The constructor sets up that list, and IsNotValid checks the inherited Uid and
 * Guncelleyen.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using System;
   using System.Collections.Generic;
   using Syvaza.Core.Models;
   public class BildirimRequest : BaseRequest
   {
      public string KullaniciUid { get; set; }
      public string BildirimTuru { get; set; }
      public int BildirimTuruId { get; set; }
      public string KayitUid { get; set; }
      public int KayitId { get; set; }
      public string KayitUrl { get; set; }
      public bool Okundu { get; set; }
      public int BildirimTipi { get; set; }
      public DateTime OkunmaZamani { get; set; }
      public long TesisId { get; set; }
      public string GrupUid { get; set; }
      public string Aciklama { get; set; }
      public List<string> KullaniciGruplari { get; set; }

      /// <summary>
      /// Because the list starts empty, callers can add groups without a null check.
      /// </summary>
      public BildirimRequest()
      {
         KullaniciGruplari = new List<string>();
      }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
