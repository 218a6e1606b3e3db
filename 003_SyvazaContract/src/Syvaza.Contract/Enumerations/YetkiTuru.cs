/*
 * Twenty-one permission areas numbered 1001 to 1021 without gaps. These start at 1001 rather than
 * 1 like the other sets here, so they never overlap SistemYetkiGrubu's 1 to 11 or YetkiEylemi's 1
 * to 6. For example, YetkiTuru.Admin is 1001 while SistemYetkiGrubu.Admin is 1. A new area should
 * take 1022, so existing numbers keep pointing at the same entries.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class YetkiTuru : Enumeration
    {
        private YetkiTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly YetkiTuru Admin = new YetkiTuru(1001, "Admin");
        public static readonly YetkiTuru Basvuru = new YetkiTuru(1002, "Başvuru");
        public static readonly YetkiTuru CezaPuaniIsletim = new YetkiTuru(1003, "Ceza Puanı İşletim");
        public static readonly YetkiTuru Laboratuvar = new YetkiTuru(1004, "Laboratuvar");
        public static readonly YetkiTuru AnalizOlcumKayitlari = new YetkiTuru(1005, "Analiz Ölçüm Kayıtları");
        public static readonly YetkiTuru Denetim = new YetkiTuru(1006, "Denetim");
        public static readonly YetkiTuru ZorunluYeterlilikAtamasi = new YetkiTuru(1007, "Zorunlu Yeterlilik Ataması");
        public static readonly YetkiTuru YeterlilikAnaliz = new YetkiTuru(1008, "Yeterlilik Analiz");
        public static readonly YetkiTuru AnalizOlcum = new YetkiTuru(1009, "Analiz Ölçüm");
        public static readonly YetkiTuru NumuneAlma = new YetkiTuru(1010, "Numune Alma");
        public static readonly YetkiTuru NumuneAnaliz = new YetkiTuru(1011, "Numune Analiz");
        public static readonly YetkiTuru NumuneRaporlama = new YetkiTuru(1012, "Numune Raporlama");
        /// <summary>
        /// The field DosyaSorumlusuSelectlist displays as Dosya Sorumlusu Ataması, so the label
        /// shown to users differs from the identifier used in code.
        /// </summary>
        public static readonly YetkiTuru DosyaSorumlusuSelectlist = new YetkiTuru(1013, "Dosya Sorumlusu Ataması");
        public static readonly YetkiTuru Emisyon = new YetkiTuru(1014, "Emisyon");
        public static readonly YetkiTuru Imisyon = new YetkiTuru(1015, "Imisyon");
        public static readonly YetkiTuru GurultuTitresim = new YetkiTuru(1016, "Gürültü Titreşim");
        public static readonly YetkiTuru IptalBasvurusu = new YetkiTuru(1017, "Iptal Başvurusu");
        public static readonly YetkiTuru KaynakTanimlama = new YetkiTuru(1018, "Kaynak Tanımlama");
        public static readonly YetkiTuru EmisyonDenetim = new YetkiTuru(1019, "Emisyon Denetim");
        public static readonly YetkiTuru Nobet = new YetkiTuru(1020, "Nöbet");
        /// <summary>
        /// Istatistik is the last value, 1021; the next free number is 1022.
        /// </summary>
        public static readonly YetkiTuru Istatistik = new YetkiTuru(1021, "Istatistik");
    }
}
