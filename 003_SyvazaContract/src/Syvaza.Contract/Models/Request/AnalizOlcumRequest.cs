/*
 * Three request shapes for analysis records, each deriving from BaseRequest: a measurement
 * analysis with its per-parameter rows, a single laboratory result parameter, and a proficiency
 * entry. Each exposes IsNotValid, which callers check before acting. All three apply the same
 * rule: they fail when StringHelper.IsNotUid flags the inherited Uid or when the inherited
 * Guncelleyen is below 1. Only AnalizOlcumRequest owns a collection, and its constructor creates
 * it empty.
 */
using System;
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class AnalizOlcumRequest : BaseRequest
    {
        public string Numara { get; set; }
        public DateTime AnalizTarihi { get; set; }
        public string LaboratuvarRaporNumarasi { get; set; }
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string Aciklama { get; set; }
        public bool Revize { get; set; }
        public int AnalizStatusuId { get; set; }
        public int AnalizAmaciId { get; set; }
        public int RaporSonucuId { get; set; }
        public string MevzuatUid { get; set; }
        public string KapsamUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public long TesisId { get; set; }
        public List<AnalizOlcumBelgeParametresiDto> AnalizOlcumBelgeParametreleri { get; set; }

        /// <summary>
        /// Seeds the parameter list with an empty list, so a freshly built request can be added to
        /// or iterated without a null check.
        /// </summary>
        public AnalizOlcumRequest()
        {
            AnalizOlcumBelgeParametreleri = new List<AnalizOlcumBelgeParametresiDto>();
        }

        public bool IsNotValid()
        {
            // No field other than Uid and Guncelleyen is inspected here, so a request with
            // Guncelleyen 0 is invalid even when its Uid passes.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }

    public class AnalizLaboratuvarBelgeParametresiRequest : BaseRequest
    {
        public string AnalizLaboratuvarUid { get; set; }
        public DateTime AnalizTarihi { get; set; }
        public string Deger { get; set; }
        public string Orjinal { get; set; }
        public string HavadaKuru { get; set; }
        public string Kuru { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string ParametreUid { get; set; }
        public int AnaliziYapanId { get; set; }
        public string AnaliziYapanUid { get; set; }
        public string AnaliziYapan { get; set; }

        public bool IsNotValid()
        {
            // Same rule as the analysis request; Deger, Orjinal, HavadaKuru and Kuru are accepted
            // unchecked.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }

    public class AnalizYeterlikRequest : BaseRequest
    {
        public string AnalizKayitNumarasi { get; set; }
        public DateTime AnalizTarihi { get; set; }
        public int ZorunluYeterlikStatusuId { get; set; }
        public string ZorunluYeterlikStatusu { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }

        public bool IsNotValid()
        {
            // Same two-part rule: a Uid rejected by IsNotUid or a Guncelleyen of 0 or less makes
            // the request invalid.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }

}
