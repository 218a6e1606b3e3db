/*
 * Flattens one Denetim record into settable properties on top of BaseDto. Related records appear
 * as Uid and label pairs. Coded values are stored as integer ids, and each is exposed again
 * through a read-only property that turns the id into its enumeration's DisplayName. Five check
 * groups each keep a result id, an UygunsuzlukNedeni id and free text. The type holds no state
 * beyond its properties and enforces no rule between them.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;
    using System;

    #endregion Using Directives

    public class DenetimEmisyonImisyonDto : BaseDto
    {
        #region Properties

        #region Denetim

        public string DenetimKayitNumarasi { get; set; }
        /// <summary>
        /// DenetimTarihi is a non-nullable DateTime, so an instance that is never given one reads
        /// as DateTime.MinValue rather than as missing.
        /// </summary>
        public DateTime DenetimTarihi { get; set; }
        public string DenetimiYapanLaboratuvarUid { get; set; }
        public string DenetimiYapanLaboratuvar { get; set; }
        public string OlcumYapilanTesisUid { get; set; }
        public string OlcumYapilanTesis { get; set; }
        public string OlcumNumarasiUid { get; set; }
        public string OlcumNumarasi { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string DenetimRaporuUid { get; set; }
        public string DenetimRaporu { get; set; }
        public string IptalDosyasiUid { get; set; }
        public string IptalDosyasi { get; set; }
        /// <summary>
        /// No code ties OlcumYapilmadiMi to YapilmamaNedeniId or OlcumYapilmamaAciklama; whoever
        /// fills the object decides whether those are set together.
        /// </summary>
        public bool OlcumYapilmadiMi { get; set; }
        public string OlcumYapilmamaAciklama { get; set; }
        /// <summary>
        /// Each id and read-only name pair follows one rule: a value above zero is looked up with
        /// Enumeration.FromValue for the named type and its DisplayName is returned, while zero or
        /// a negative value gives String.Empty. A fresh instance has every id at 0, so all these
        /// names read as empty until ids are assigned. The name is recomputed on each read, so
        /// changing the id changes the name at once.
        /// </summary>
        public int DenetimSonucuId { get; set; }
        public string DenetimSonucu => DenetimSonucuId > 0 ? Enumeration.FromValue<DenetimSonucu>(DenetimSonucuId).DisplayName : String.Empty;
        public int KurumTuruId { get; set; }
        public string KurumTuru => KurumTuruId > 0 ? Enumeration.FromValue<DenetimYapanKurum>(KurumTuruId).DisplayName : String.Empty;
        public int OlumsuzlukKaynagiId { get; set; }
        public string OlumsuzlukKaynagi => OlumsuzlukKaynagiId > 0 ? Enumeration.FromValue<OlumsuzlukKaynagi>(OlumsuzlukKaynagiId).DisplayName : String.Empty;
        public int YapilmamaNedeniId { get; set; }
        public string YapilmamaNedeni => YapilmamaNedeniId > 0 ? Enumeration.FromValue<OlcumYapilamadiNedeni>(YapilmamaNedeniId).DisplayName : String.Empty;
        public int DenetimTuruId { get; set; }
        public string DenetimTuru => DenetimTuruId > 0 ? Enumeration.FromValue<DenetimTuru>(DenetimTuruId).DisplayName : String.Empty;
        /// <summary>
        /// IlId and Il are both settable and stored separately, unlike the enumeration-backed ids
        /// above, so the label does not follow the id.
        /// </summary>
        public int IlId { get; set; }
        public string Il { get; set; }
        /// <summary>
        /// From here on five groups (KaynakBilgisi, Tarih, KisiBilgisi, CihazBilgisi, Parametre)
        /// share one layout: a SonucId decoded through DenetimOlcumSonucu, an UygunsuzlukNedeniId
        /// decoded through UygunsuzlukNedeni, and a free-text Aciklama. Adding a group means
        /// repeating all three with the same zero check.
        /// </summary>
        public int KaynakBilgisiSonucId { get; set; }
        public string KaynakBilgisiSonuc => KaynakBilgisiSonucId > 0 ? Enumeration.FromValue<DenetimOlcumSonucu>(KaynakBilgisiSonucId).DisplayName : String.Empty;
        public int KaynakBilgisiUygunsuzlukNedeniId { get; set; }
        public string KaynakBilgisiUygunsuzlukNedeni => KaynakBilgisiUygunsuzlukNedeniId > 0 ? Enumeration.FromValue<UygunsuzlukNedeni>(KaynakBilgisiUygunsuzlukNedeniId).DisplayName : String.Empty;
        public string KaynakBilgisiAciklama { get; set; }
        public int TarihSonucId { get; set; }
        public string TarihSonuc => TarihSonucId > 0 ? Enumeration.FromValue<DenetimOlcumSonucu>(TarihSonucId).DisplayName : String.Empty;
        public int TarihUygunsuzlukNedeniId { get; set; }
        public string TarihUygunsuzlukNedeni => TarihUygunsuzlukNedeniId > 0 ? Enumeration.FromValue<UygunsuzlukNedeni>(TarihUygunsuzlukNedeniId).DisplayName : String.Empty;
        public string TarihAciklama { get; set; }
        public int KisiBilgisiSonucId { get; set; }
        public string KisiBilgisiSonuc => KisiBilgisiSonucId > 0 ? Enumeration.FromValue<DenetimOlcumSonucu>(KisiBilgisiSonucId).DisplayName : String.Empty;
        public int KisiBilgisiUygunsuzlukNedeniId { get; set; }
        public string KisiBilgisiUygunsuzlukNedeni => KisiBilgisiUygunsuzlukNedeniId > 0 ? Enumeration.FromValue<UygunsuzlukNedeni>(KisiBilgisiUygunsuzlukNedeniId).DisplayName : String.Empty;
        public string KisiBilgisiAciklama { get; set; }
        public int CihazBilgisiSonucId { get; set; }
        public string CihazBilgisiSonuc => CihazBilgisiSonucId > 0 ? Enumeration.FromValue<DenetimOlcumSonucu>(CihazBilgisiSonucId).DisplayName : String.Empty;
        public int CihazBilgisiUygunsuzlukNedeniId { get; set; }
        public string CihazBilgisiUygunsuzlukNedeni => CihazBilgisiUygunsuzlukNedeniId > 0 ? Enumeration.FromValue<UygunsuzlukNedeni>(CihazBilgisiUygunsuzlukNedeniId).DisplayName : String.Empty;
        public string CihazBilgisiAciklama { get; set; }
        public int ParametreSonucId { get; set; }
        public string ParametreSonuc => ParametreSonucId > 0 ? Enumeration.FromValue<DenetimOlcumSonucu>(ParametreSonucId).DisplayName : String.Empty;
        public int ParametreUygunsuzlukNedeniId { get; set; }
        public string ParametreUygunsuzlukNedeni => ParametreUygunsuzlukNedeniId > 0 ? Enumeration.FromValue<UygunsuzlukNedeni>(ParametreUygunsuzlukNedeniId).DisplayName : String.Empty;
        public string ParametreAciklama { get; set; }

        #endregion Denetim

        #endregion Properties
    }
}
