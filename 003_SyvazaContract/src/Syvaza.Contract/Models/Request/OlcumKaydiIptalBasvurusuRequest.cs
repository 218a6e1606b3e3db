/*
 * Request model for an OlcumKaydiIptalBasvurusu. It holds Id plus text pairs for OlcumTuru,
 * IptalNedeni, IptalTuru, IptalStatusu, the laboratory, the record and IlMudurlugu, along with new
 * and old period dates. IsNotValid checks the inherited Uid and Guncelleyen.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class OlcumKaydiIptalBasvurusuRequest : BaseRequest
   {
      public string BasvuruNumarasi { get; set; }

      public DateTime BasvuruTarihi { get; set; }

      public int OlcumTuruId { get; set; }

      public string OlcumTuru { get; set; }

      public int IptalNedeniId { get; set; }

      public string IptalNedeni { get; set; }

      public int IptalTuruId { get; set; }

      public string IptalTuru { get; set; }

      public int IptalStatusuId { get; set; }

      public string IptalStatusu { get; set; }

      public int LaboratuvarId { get; set; }

      public string LaboratuvarUid { get; set; }

      public string Laboratuvar { get; set; }

      public int KayitNumarasiId { get; set; }

      public string KayitNumarasiUid { get; set; }

      public string KayitNumarasi { get; set; }

      public int IlMudurluguId { get; set; }

      public string IlMudurlugu { get; set; }

      public string OlcumIptalDosyasiUid { get; set; }

      /// <summary>
      /// These dates are nullable, so an absent start or end stays null instead of becoming
      /// DateTime.MinValue.
      /// </summary>
      public DateTime? OlcumBaslangicTarihi { get; set; }

      public DateTime? OlcumBitisTarihi { get; set; }

      /// <summary>
      /// Unlike the dates around it, this one is non-nullable and reads as DateTime.MinValue when
      /// unset.
      /// </summary>
      public DateTime EskiOlcumBaslangicTarihi { get; set; }

      public DateTime? EskiOlcumBitisTarihi { get; set; }

      public int IlId { get; set; }

      /// <summary>
      /// TesisId is a decimal here, while other requests in this namespace use long for it.
      /// </summary>
      public decimal TesisId { get; set; }

      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
