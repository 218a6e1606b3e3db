/*
 * Carries a basvuru between layers: its numbers, dates and status ids, laboratuvar contact and
 * address data, DYS fields, and child collections of belge and isbirligi parametreleri, cihazlar,
 * personel and dosyalar. Referenced records usually appear as a Uid string paired with a display
 * string. The constructor creates five of the child lists, so those are never null on a fresh
 * instance.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class BasvuruDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Only BelgeParametreleri, IsbirligiParametreleri, LaboratuvarCihazlari,
        /// LaboratuvarPersonelleri and LaboratuvarDosyalari are created here; callers can add to
        /// them without a null check.
        /// </summary>
        public BasvuruDto()
        {
            BelgeParametreleri = new List<BasvuruBelgeParametresiDto>();
            IsbirligiParametreleri = new List<BasvuruIsbirligiParametresiDto>();
            LaboratuvarCihazlari = new List<BasvuruLaboratuvarCihaziDto>();
            LaboratuvarPersonelleri = new List<BasvuruLaboratuvarPersoneliDto>();
            LaboratuvarDosyalari = new List<BasvuruLaboratuvarDosyasiDto>();
        }

        #endregion Public Constructors

        #region Properties

        public int Id { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        /// <summary>
        /// BasvuruTarihi is non-nullable and reads DateTime.MinValue when unset, unlike the
        /// nullable dates further down.
        /// </summary>
        public DateTime BasvuruTarihi { get; set; }
        public string BelgeNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        /// <summary>
        /// Each Uid property pairs with the display property that follows, for example
        /// LaboratuvarUid with Laboratuvar and DenetimNumarasiUid with DenetimNumarasi.
        /// </summary>
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string BankaDekontuUid { get; set; }
        public string BankaDekontu { get; set; }
        public string FaturaBilgiFormuUid { get; set; }
        public string FaturaBilgiFormu { get; set; }
        public int StatuId { get; set; }
        public int TipId { get; set; }
        public int IlId { get; set; }
        public int IlceId { get; set; }
        public string Adres { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        /// <summary>
        /// Enlem and Boylam are kept as strings, so no numeric form or range is enforced on this
        /// type.
        /// </summary>
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string PostaKodu { get; set; }
        public DateTime? PlanlananTasinmaTarihi { get; set; }
        public int BelgeAskiNedeniId { get; set; }
        public int BelgeIptalNedeniId { get; set; }
        public int KapsamAskiNedeniId { get; set; }
        public bool MevcutHaliMi { get; set; }
        public DateTime? IslemBaslangicTarihi { get; set; }
        public DateTime? IslemBitisTarihi { get; set; }
        public string Mevzuat { get; set; }
        public string Unvan { get; set; }
        public bool SuresizMi { get; set; }
        public long TesisId { get; set; }
        /// <summary>
        /// DYSTaslakId and DYSSonucId are nullable and stay null until set, while DYSBarkodNo is a
        /// plain int that reads 0.
        /// </summary>
        public int? DYSTaslakId { get; set; }
        public int? DYSSonucId { get; set; }
        public string DYSSonuc { get; set; }
        public string DYSBelgeNo { get; set; }
        public int DYSBarkodNo { get; set; }
        public string YeterlikBelgesiEkiUid { get; set; }
        public string YeterlikBelgesiUid { get; set; }
        /// <summary>
        /// These two lists are not created in the constructor, so they are null on a new instance
        /// until assigned and need a null check before iterating.
        /// </summary>
        public List<BasvuruBelgeParametresiDto> EklenicekBelgeParametreleri { get; set; }
        public List<BasvuruCikarilacakBelgeParametresiDto> CikarilacakBelgeParametreleri { get; set; }
        public List<BasvuruBelgeParametresiDto> BelgeParametreleri { get; set; }
        public List<BasvuruIsbirligiParametresiDto> IsbirligiParametreleri { get; set; }
        public List<BasvuruLaboratuvarCihaziDto> LaboratuvarCihazlari { get; set; }
        public List<BasvuruLaboratuvarPersoneliDto> LaboratuvarPersonelleri { get; set; }
        public List<BasvuruLaboratuvarDosyasiDto> LaboratuvarDosyalari { get; set; }
        public string MevzuatUid { get; set; }
        public string IsyeriAcmaVeCalismaRuhsatiUid { get; set; }
        public string TicaretSicilGazetesiUid { get; set; }

        #endregion Properties
    }
}
