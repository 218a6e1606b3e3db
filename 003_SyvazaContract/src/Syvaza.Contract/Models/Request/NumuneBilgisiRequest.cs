using System;
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    /// <summary>
    /// Sample details request. Per the comments below, the limit unit and method come either from
    /// the selected table or from manual entry.
    /// </summary>
    public class NumuneBilgisiRequest : BaseRequest
    {
        public string NumuneUid { get; set; }
        public string MevzuatUid { get; set; }
        public string TabloUid { get; set; }
        public string AlindigiYer { get; set; }
        public string AlindigiNokta { get; set; }
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        /// <summary>
        /// Ids and names are sent side by side here and for NumuneStatusu. Nothing in this class
        /// keeps them in agreement.
        /// </summary>
        public int NumuneAlinmaSekliId { get; set; }
        public string NumuneAlinmaSekli { get; set; }
        public int NumuneStatusuId { get; set; }
        public string NumuneStatusu { get; set; }
        public bool YerindeBakilanParametrelerMi { get; set; }
        /// <summary>
        /// Numunenin menseine ilişkindir. Bu dataya göre 4GDüzenliyle ilgili bilgiler çekilecek.
        /// </summary>
        public string NumuneninMensei { get; set; }
        /// <summary>
        /// Numunenin kullanım amacına ilişkindir. Bu dataya göre 4GDüzenliyle ilgili bilgiler çekilecek.
        /// </summary>
        public string NumuneninKullanimAmaci { get; set; }
        public string GTIPNumarasi { get; set; }
        public string GemiAdi { get; set; }
        public string MuhurNumarasi { get; set; }
        public string NumuneninTemsilEttigiMiktar { get; set; }
        public string BirimKomur { get; set; }
        public string Ebat { get; set; }
        public string NumuneninMiktariveKabulDurumu { get; set; }
        public string MusteriAdi { get; set; }
        /// <summary>
        /// Not initialized, so it is null when omitted, unlike YerindeBakilanParametreleri.
        /// </summary>
        public List<string> TabloyaBagliParametreler { get; set; }
        public string GuncellemeUid { get; set; }
        public string AnalizLaboratuvarUid { get; set; }
        //tablodan gelen limitbirimi, tablo seçilmeyip de el ile gireliyorsa bütün bilgiyi buradan doldururuz
        public int TabloLimitBirimiId { get; set; }
        //tablodan gelen limitbirimi, tablo seçilmeyip de el ile gireliyorsa bütün bilgiyi buradan doldururuz
        public string TabloLimitBirimi { get; set; }
        /// <summary>
        /// Numunenin almaya geldiği laboratuvar için varsayılan metot seçilebilir. Örneğin bu metot üzerinden parametre kontrolü yapılır
        /// Adım 5'de manuel metot girilecekse Laboratuvardaki varsayılan metot yerine bu gönderilir.
        /// </summary>
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        /// <summary>
        /// numunenin alındığı mevsim, ölçüm yapan kurumun kod numarası, ölçüm yapan kurumun yeterlilik derecesi gibi bilgiler bu alanlarda tutulabilir
        /// </summary>
        public string NumuneAlmaStandarti { get; set; }
        /// <summary>
        /// eğer numune emisyon ölçümünden alındıysa, o ölçümün  sisteme giriş kayıt numarasını tutuyoruz. bu nedenle 6e hesaplatılırken kontrol edilebiliyor.
        /// </summary>
        public string EmisyonSistemiKayitNo { get; set; }
        /// <summary>
        /// Numunenin alındığı/incelendiği analiz tarihidir
        /// </summary>
        public DateTime AnalizTarihi { get; set; }
        /// <summary>
        /// Numuneyi/Numunelerin analizini yapan kişi Id si
        /// </summary>
        public int AnaliziYapanId { get; set; }
        /// <summary>
        /// Numuneyi/Numunelerin analizini yapan kişi Uid si
        /// </summary>
        public string AnaliziYapanUid { get; set; }
        /// <summary>
        /// Numuneyi/Numunelerin analizini yapan kişi adı soyadı
        /// </summary>
        public string AnaliziYapan { get; set; }
        /// <summary>
        /// Needs YerindeBakilanParametrelerMi to be read together with this list, since nothing
        /// here ties the flag to the list being non-empty.
        /// </summary>
        public List<NumuneYerindeBakilanParametreDto> YerindeBakilanParametreleri { get; set; }

        public NumuneBilgisiRequest()
        {
            // Starts empty so on-site parameters can be added without a null check.
            YerindeBakilanParametreleri = new List<NumuneYerindeBakilanParametreDto>();
        }
        
        /// <summary>
        /// True means reject. Only Uid and Guncelleyen are checked, not NumuneUid or the table and
        /// regulation uids.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
