/*
 * Aggregate data carrier for one laboratory: identity and accreditation fields, location and
 * contact text, and six child lists of LaboratuvarBelgeParametresiDto,
 * LaboratuvarIsbirligiParametresiDto, LaboratuvarCihaziDto, LaboratuvarPersoneliDto,
 * LaboratuvarDosyasiDto and CezaBasvurusuPuaniDto. The constructor creates all six lists empty, so
 * a new instance can be filled or enumerated without null checks, until a caller assigns null to
 * one of them. Child entries carry their own LaboratuvarUid, which this class does not compare
 * with its members.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LaboratuvarDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Only the six lists are set here; ints default to 0, strings to null and the two nullable
        /// dates to null.
        /// </summary>
        public LaboratuvarDto()
        {
            BelgeParametreleri = new List<LaboratuvarBelgeParametresiDto>();
            IsbirligiParametreleri = new List<LaboratuvarIsbirligiParametresiDto>();
            LaboratuvarCihazlari = new List<LaboratuvarCihaziDto>();
            LaboratuvarPersonelleri = new List<LaboratuvarPersoneliDto>();
            LaboratuvarDosyalari = new List<LaboratuvarDosyasiDto>();
            CezaTurleri = new List<CezaBasvurusuPuaniDto>();
        }

        #endregion Public Constructors

        #region Properties

        public string BasvuruNumarasi { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public int SonAkreditasyonIslemiId { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public DateTime? BelgeBaslangicTarihi { get; set; }
        public DateTime? BelgeBitisTarihi { get; set; }
        /// <summary>
        /// Kept as strings, so no numeric range check happens in this class.
        /// </summary>
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        public int IlceId { get; set; }
        public string Ilce { get; set; }
        public string Adres { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string DahiliNumara { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        public long TesisId { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        public List<LaboratuvarBelgeParametresiDto> BelgeParametreleri { get; set; }
        public List<LaboratuvarIsbirligiParametresiDto> IsbirligiParametreleri { get; set; }
        public List<LaboratuvarCihaziDto> LaboratuvarCihazlari { get; set; }
        public List<LaboratuvarPersoneliDto> LaboratuvarPersonelleri { get; set; }
        public List<LaboratuvarDosyasiDto> LaboratuvarDosyalari { get; set; }
        /// <summary>
        /// Holds CezaBasvurusuPuaniDto items, the same type as CezaBasvurusuDto.CezaPuanlari.
        /// </summary>
        public List<CezaBasvurusuPuaniDto> CezaTurleri { get; set; }

        #endregion Properties
    }
}
