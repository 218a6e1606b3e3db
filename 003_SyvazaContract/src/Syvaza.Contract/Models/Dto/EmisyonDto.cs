/*
 * Data carrier for one Emisyon record with many int ids, text for firm, facility and laboratory,
 * three non-nullable dates and a list of EmisyonKaynakBilgisiDto. The constructor creates that
 * list empty, so a new instance can take or enumerate entries at once. Each entry points back
 * through its own EmisyonUid string, which nothing here fills in or checks. Names and Uids travel
 * as separate strings, both for Laboratuvar and MerkezLaboratuvar.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class EmisyonDto : BaseDto
    {
        #region Public Constructors

        public EmisyonDto()
        {
            KaynakBilgileri = new List<EmisyonKaynakBilgisiDto>();
        }

        #endregion Public Constructors

        #region Properties

        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int EmisyonGrubuId { get; set; }
        /// <summary>
        /// Defaults to false; it is stored as given and nothing in this class checks it against
        /// TesisId.
        /// </summary>
        public bool FBSdeYok { get; set; }
        public int OlcumNedeniId { get; set; }
        public string EmisyonTipi { get; set; }
        public int EmisyonTuruId { get; set; }
        public string KayitNumarasi { get; set; }
        public string SistemNumarasi { get; set; }
        public int DenetimSonucuId { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public DateTime KayitOlusturmaTarihi { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        /// <summary>
        /// A long, unlike the int ids around it.
        /// </summary>
        public long TesisId { get; set; }
        public int CalismaHakki { get; set; }
        public int EmisyonStatusuId { get; set; }
        public string MerkezLaboratuvarUid { get; set; }
        public string MerkezLaboratuvar { get; set; }
        public List<EmisyonKaynakBilgisiDto> KaynakBilgileri { get; set; }

        #endregion Properties
    }
}
