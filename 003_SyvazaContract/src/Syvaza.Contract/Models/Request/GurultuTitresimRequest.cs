/*
 * Request describing a measurement job with dates, ids and three lists; the constructor fills the
 * lists so code building it can add items at once, and IsNotValid gates it on Uid and Guncelleyen
 * alone.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using System.Collections.Generic;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   using Dto;
   public class GurultuTitresimRequest : BaseRequest
   {
      public bool FBSdeYok { get; set; }
      public string FirmaAdi { get; set; }
      public string FirmaAdresBilgileri { get; set; }
      public int OlcumKapsamiId { get; set; }
      public int EmisyonStatusuId { get; set; }
      public string KayitNumarasi { get; set; }
      public DateTime KayitOlusturmaTarihi { get; set; }
      public DateTime OlcumBaslangicTarihi { get; set; }
      public DateTime OlcumBitisTarihi { get; set; }
      public int OlcumNedeniId { get; set; }
      public int OlcumTuruId { get; set; }
      public string OlcumYapacakTesisAdresi { get; set; }
      public string TesisSorumlusuKimlikBilgisi { get; set; }
      public int OlcumYapacakTesisId { get; set; }
      public string OlcumYapacakTesis { get; set; }
      /// <summary>
      /// A long, while OlcumYapacakTesisId above is an int; the two are separate fields.
      /// </summary>
      public long TesisId { get; set; }
      public string LaboratuvarUid { get; set; }
      public int IlId { get; set; }
      public List<EmisyonBelgeParametresiDto> EklenicekBelgeParametreleri { get; set; }
      public List<string> LaboratuvarPersonelleri { get; set; }
      public List<string> LaboratuvarCihazlari { get; set; }
      public string EmisyonStatusu { get; set; }

      /// <summary>
      /// Starting with empty lists spares callers a null check when they add to them.
      /// </summary>
      public GurultuTitresimRequest()
      {
         EklenicekBelgeParametreleri = new List<EmisyonBelgeParametresiDto>();
         LaboratuvarPersonelleri = new List<string>();
         LaboratuvarCihazlari = new List<string>();
      }

      /// <summary>
      /// True when Uid fails the 32 uppercase hex test or Guncelleyen is below 1, e.g. Guncelleyen
      /// 0 makes it true whatever the other fields hold.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
