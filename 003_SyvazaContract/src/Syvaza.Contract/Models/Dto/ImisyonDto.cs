/*
 * Describes one Imisyon record and owns its list of ImisyonOlcumYeriDto rows. OlcumNedeniId and
 * EmisyonStatusuId are exposed again as read-only display names that are empty when the id is 0.
 * The rest are plain settable fields for Laboratuvar, OlcumYapilacakTesis, firm details,
 * VergiNumarasi and VergiDairesi, the measurement window and IlMudurlugu.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;
    using System;
    using System.Collections.Generic;

    #endregion Using Directives

    public class ImisyonDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Starts OlcumYerleri as an empty list so callers can add rows without a null check; the
        /// setter is public, so a caller can still replace it.
        /// </summary>
        public ImisyonDto()
        {
            OlcumYerleri = new List<ImisyonOlcumYeriDto>();
        }

        #endregion Public Constructors

        #region Properties

        public string KayitNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public int OlcumNedeniId { get; set; }
        public string OlcumNedeni => OlcumNedeniId > 0 ? Enumeration.FromValue<OlcumNedeni>(OlcumNedeniId).DisplayName : string.Empty;
        public int EmisyonStatusuId { get; set; }
        public string EmisyonStatusu => EmisyonStatusuId > 0 ? Enumeration.FromValue<EmisyonStatusu>(EmisyonStatusuId).DisplayName : string.Empty;
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        /// <summary>
        /// OlcumYapilacakTesisId is an int while TesisId below is a long; the two are separate
        /// fields and nothing here keeps them in step.
        /// </summary>
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public bool FBSdeYok { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public string VergiNumarasi { get; set; }
        public string VergiDairesi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        public long TesisId { get; set; }

        public List<ImisyonOlcumYeriDto> OlcumYerleri { get; set; }

        #endregion Properties
    }
}
