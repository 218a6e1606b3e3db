/*
 * Request model for an Imisyon record. It groups registration fields, OlcumYapilacakTesis and
 * company fields, laboratory references, the OlcumBaslangicTarihi/OlcumBitisTarihi pair and three
 * child collections. Several values come as an Id plus display-text pair. The constructor creates
 * all three lists, and IsNotValid checks the inherited Uid and Guncelleyen.
 */
namespace Syvaza.Contract.Models.Request
{
   using Syvaza.Core.Helpers;
   using System;
   using System.Collections.Generic;
   using Syvaza.Core.Models;
   using Dto;
   public class ImisyonRequest : BaseRequest
   {
      public string KayitNumarasi { get; set; }
      public DateTime KayitOlusturmaTarihi { get; set; }
      public int OlcumNedeniId { get; set; }
      public string OlcumNedeni { get; set; }
      public int EmisyonStatusuId { get; set; }
      public string EmisyonStatusu { get; set; }

      /// <summary>
      /// OlcumYapilacakTesisId is an int, while TesisId further down is a separate long property.
      /// </summary>
      public int OlcumYapilacakTesisId { get; set; }
      public string OlcumYapilacakTesis { get; set; }
      public string OlcumYapilacakTesisAdresi { get; set; }
      public int LaboratuvarId { get; set; }
      public string LaboratuvarUid { get; set; }
      public string Laboratuvar { get; set; }
      public string TesisSorumlusuKimlikBilgisi { get; set; }
      public bool FBSdeYok { get; set; }
      public string FirmaAdi { get; set; }
      public string FirmaAdresBilgisi { get; set; }
      public string VergiNumarasi { get; set; }
      public string VergiDairesi { get; set; }
      /// <summary>
      /// These are non-nullable DateTime values, so an unset one reads as DateTime.MinValue rather
      /// than null.
      /// </summary>
      public DateTime OlcumBaslangicTarihi { get; set; }
      public DateTime OlcumBitisTarihi { get; set; }

      public List<string> LaboratuvarPersonelleri { get; set; }

      public List<string> LaboratuvarCihazlari { get; set; }

      public List<EmisyonBelgeParametresiDto> EklenicekBelgeParametreleri { get; set; }

      public int IlId { get; set; }
      public long TesisId { get; set; }

      /// <summary>
      /// All three lists start empty, so callers can append to them without null checks.
      /// </summary>
      public ImisyonRequest()
      {
         EklenicekBelgeParametreleri = new List<EmisyonBelgeParametresiDto>();
         LaboratuvarPersonelleri = new List<string>();
         LaboratuvarCihazlari = new List<string>();
      }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
