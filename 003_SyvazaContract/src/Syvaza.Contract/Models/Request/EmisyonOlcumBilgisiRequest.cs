/*
 * Request for one measurement record tied to an EmisyonUid, with its readings held as strings, two
 * measurement dates, source and laboratory links, and a validity check on Uid and Guncelleyen
 * only.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using System.Collections.Generic;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   /// <summary>
   /// Every reading here is a string, so this type enforces no number format or range; both lists
   /// start null unless the caller assigns them.
   /// </summary>
   public class EmisyonOlcumBilgisiRequest : BaseRequest
   {
      public string EmisyonUid { get; set; }
      public string GazSicakligi { get; set; }
      public string Oksijen { get; set; }
      public string Basinc { get; set; }
      public string Nem { get; set; }
      public string BacaGaziHizi { get; set; }
      public string BacaGaziDebisi { get; set; }
      public string YanmaVerimi { get; set; }
      public string NormalSartlardaBacaGaziDebisi { get; set; }
      public DateTime OlcumBaslangicTarihi { get; set; }
      public DateTime OlcumBitisTarihi { get; set; }
      public int OlcumSirasiId { get; set; }
      public string KaynakUid { get; set; }
      public string LaboratuvarUid { get; set; }
      public List<string> LaboratuvarCihazlari { get; set; }
      public List<string> LaboratuvarPersonelleri { get; set; }
      public string OlcumSirasi { get; set; }

      /// <summary>
      /// Same test as BaseRequest.IsBaseNotValidToManipulate: true when Uid is not 32 uppercase hex
      /// characters or Guncelleyen is below 1; no other field is checked.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
