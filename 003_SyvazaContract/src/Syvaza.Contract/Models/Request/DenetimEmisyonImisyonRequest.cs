/*
 * Request carrying one Denetim result: ids and text for place, type and outcome, five checked
 * areas each with a result id, a reason id and a note, and Uids for report, file, laboratory and
 * measurement. IsNotValid inspects only members inherited from BaseRequest, so none of the fields
 * declared here affect it.
 */
namespace Syvaza.Contract.Models.Request
{
   using System;
   using Syvaza.Core.Helpers;
   using Syvaza.Core.Models;
   public class DenetimEmisyonImisyonRequest : BaseRequest
   {
      public string Aciklama { get; set; }
      public string OlcumYapilmamaAciklama { get; set; }
      public string DenetimKayitNumarasi { get; set; }
      public DateTime DenetimTarihi { get; set; }
      public string Il { get; set; }
      public int IlId { get; set; }
      public bool OlcumYapilmadiMi { get; set; }
      public int DenetimSonucuId { get; set; }
      public int KurumTuruId { get; set; }
      public int YapilmamaNedeniId { get; set; }
      public int DenetimTuruId { get; set; }
      public int OlumsuzlukKaynagiId { get; set; }
      /// <summary>
      /// Each of the five checks from here on repeats the same triple: a SonucId, an
      /// UygunsuzlukNedeniId and an Aciklama text.
      /// </summary>
      public int KaynakBilgisiSonucId { get; set; }
      public int KaynakBilgisiUygunsuzlukNedeniId { get; set; }
      public string KaynakBilgisiAciklama { get; set; }
      public int TarihSonucId { get; set; }
      public int TarihUygunsuzlukNedeniId { get; set; }
      public string TarihAciklama { get; set; }
      public int KisiBilgisiSonucId { get; set; }
      public int KisiBilgisiUygunsuzlukNedeniId { get; set; }
      public string KisiBilgisiAciklama { get; set; }
      public int CihazBilgisiSonucId { get; set; }
      public int CihazBilgisiUygunsuzlukNedeniId { get; set; }
      public string CihazBilgisiAciklama { get; set; }
      public int ParametreSonucId { get; set; }
      public int ParametreUygunsuzlukNedeniId { get; set; }
      public string ParametreAciklama { get; set; }
      public string DenetimRaporuUid { get; set; }
      public string IptalDosyasiUid { get; set; }
      public string LaboratuvarUid { get; set; }
      public string OlcumNumarasiUid { get; set; }

      /// <summary>
      /// True when StringHelper.IsNotUid rejects the inherited Uid or Guncelleyen is below 1;
      /// Guncelleyen 0 makes it true even with an accepted Uid.
      /// </summary>
      public bool IsNotValid()
      {
         return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
      }
   }
}
