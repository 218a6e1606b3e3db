/*
 * Carries an emission measurement record: registry and system numbers, and id and text pairs for
 * status, group, reason, type and kind. It also holds the measured facility and laboratory, firm
 * details, the measurement period, the parameters to add, and the staff and devices shown on the
 * document. The constructor fills all three lists, so a new request holds them as empty rather
 * than null.
 */
using Syvaza.Contract.Models.Dto;

using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonRequest : BaseRequest
    {

        //Temel bilgiler
        public string KayitNumarasi { get; set; }
        public string SistemNumarasi { get; set; }
        /// <summary>
        /// Non-nullable like the two measurement dates, so an omitted value becomes
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime KayitOlusturmaTarihi { get; set; }
        public int EmisyonStatusuId { get; set; }
        public string EmisyonStatusu { get; set; }
        public int EmisyonGrubuId { get; set; }
        public string EmisyonGrubu { get; set; }
        public int OlcumNedeniId { get; set; }
        public string OlcumNedeni { get; set; } 
        public int DenetimSonucuId { get; set; }
        public string DenetimSonucu { get; set; }
        public int EmisyonTipiId { get; set; }
        public string EmisyonTipi { get; set; }
        public int EmisyonTuruId { get; set; }
        public string EmisyonTuru { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string MerkezLaboratuvarUid { get; set; }
        public string MerkezLaboratuvar { get; set; }
        public string FirmaAdi { get; set; }
        public string FirmaAdresBilgisi { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public bool FBSdeYok { get; set; }
        public System.DateTime OlcumBaslangicTarihi { get; set; }
        public System.DateTime OlcumBitisTarihi { get; set; }


        /// <summary>
        /// Entries are EmisyonBelgeParametresiDto objects rather than uids, unlike the two string
        /// lists below.
        /// </summary>
        public List<EmisyonBelgeParametresiDto> EklenicekBelgeParametreleri { get; set; }
        //------------------------------------------+
        //BELGE ÜZERİNDE GÖRÜLEN ALANLAR            |
        public List<string> LaboratuvarPersonelleri { get; set; }
        public List<string> LaboratuvarCihazlari { get; set; }
        //------------------------------------------+

        public int IlId { get; set; }
        public long TesisId { get; set; }

        public int CalismaHakki { get; set; }
        public string SistemNo { get; set; }


        /// <summary>
        /// Initializing the lists lets handlers iterate them on a newly built object without null
        /// checks; a caller can still set any of them to null.
        /// </summary>
        public EmisyonRequest()
        {
            EklenicekBelgeParametreleri = new List<EmisyonBelgeParametresiDto>();
            LaboratuvarPersonelleri = new List<string>();
            LaboratuvarCihazlari = new List<string>();
        }


        /// <summary>
        /// Passes even when every list is empty and no laboratory or facility is given, since only
        /// Uid and Guncelleyen are checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
