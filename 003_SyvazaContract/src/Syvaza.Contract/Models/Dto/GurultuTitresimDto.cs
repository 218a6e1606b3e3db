/*
 * Data carrier for one GurultuTitresim record with firm, facility and laboratory text, int ids,
 * three non-nullable dates and a list of GurultuTitresimKaynakBilgisiDto. Its members overlap much
 * of EmisyonDto, including an EmisyonStatusuId, but the two types share no base beyond BaseDto, so
 * moving values between them means copying member by member.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GurultuTitresimDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Creates the list empty so entries can be added without a null check; other members keep
        /// their defaults.
        /// </summary>
        public GurultuTitresimDto()
        {
            KaynakBilgileri = new List<GurultuTitresimKaynakBilgisiDto>();
        }

        #endregion Public Constructors

        #region Properties

        public bool FBSdeYok { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgileri { get; set; }
        public int OlcumKapsamiId { get; set; }
        public string KayitNumarasi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public int OlcumNedeniId { get; set; }
        public int OlcumTuruId { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarUid { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public long TesisId { get; set; }
        public int EmisyonStatusuId { get; set; }
        public List<GurultuTitresimKaynakBilgisiDto> KaynakBilgileri { get; set; }

        #endregion Properties
    }
}
