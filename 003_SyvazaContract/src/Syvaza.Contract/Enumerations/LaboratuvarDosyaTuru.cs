/*
 * A closed set of 18 LaboratuvarDosyaTuru values with keys 1 to 18 in declaration order. Each is a
 * static readonly instance built once through the private constructor and passed to the
 * Enumeration base. The texts contain Turkish letters, so anything that stores or compares them
 * has to keep Unicode intact.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class LaboratuvarDosyaTuru
        : Enumeration
    {
        private LaboratuvarDosyaTuru(int value, string displayName) : base(value, displayName) { }

        public static readonly LaboratuvarDosyaTuru ImzaSirkuleri = new LaboratuvarDosyaTuru(1, "İmza Sirküleri");
        public static readonly LaboratuvarDosyaTuru AkreditasyonBelgesi = new LaboratuvarDosyaTuru(2, "Akreditasyon Belgesi");
        public static readonly LaboratuvarDosyaTuru OrganizasyonSemasi = new LaboratuvarDosyaTuru(3, "Organizasyon Şeması");
        public static readonly LaboratuvarDosyaTuru AtikBertarafSozlesmesi = new LaboratuvarDosyaTuru(4, "Atık Bertaraf Sözleşmesi");
        public static readonly LaboratuvarDosyaTuru YeterlilikTestiPlani = new LaboratuvarDosyaTuru(5, "Yeterlilik Testi Planı");
        /// <summary>
        /// Keys 6, 7 and 8 all end in the same "/Kamu için eşdeğer belge" text and differ only in
        /// the part before the slash. Splitting on '/' would give three identical tails.
        /// </summary>
        public static readonly LaboratuvarDosyaTuru TicaretSicilGazetesi = new LaboratuvarDosyaTuru(6, "Ticaret Sicil Gazetesi/Kamu için eşdeğer belge");
        public static readonly LaboratuvarDosyaTuru TicaretOdasiFaaliyetBelgesi = new LaboratuvarDosyaTuru(7, "Ticaret Odası Faaliyet Belgesi/Kamu için eşdeğer belge");
        public static readonly LaboratuvarDosyaTuru IsyeriAcmaVeCalismaRuhsati = new LaboratuvarDosyaTuru(8, "İşyeri Açma ve Çalışma Ruhsatı/Kamu için eşdeğer belge");
        public static readonly LaboratuvarDosyaTuru BankaDekontu = new LaboratuvarDosyaTuru(9, "Banka Dekontu");
        public static readonly LaboratuvarDosyaTuru FaturaBilgiFormu = new LaboratuvarDosyaTuru(10, "Fatura Bilgi Formu");
        /// <summary>
        /// PersonelAnalizYetkiListesi (11) and PersonelYetkiGorevveSorumlulukListesi (12) are
        /// separate keys whose texts both begin with "Personel". A prefix match on that word
        /// returns both.
        /// </summary>
        public static readonly LaboratuvarDosyaTuru PersonelAnalizYetkiListesi = new LaboratuvarDosyaTuru(11, "Personel Analiz Yetki Listesi");
        public static readonly LaboratuvarDosyaTuru PersonelYetkiGorevveSorumlulukListesi = new LaboratuvarDosyaTuru(12, "Personel Yetki Görev ve Sorumluluk Listesi");
        public static readonly LaboratuvarDosyaTuru IsbirligiSozlesmesi = new LaboratuvarDosyaTuru(13, "İşbirliği Sözleşmesi");
        public static readonly LaboratuvarDosyaTuru TaseronSozlesmesi = new LaboratuvarDosyaTuru(14, "Taşeron Sözleşmesi");
        public static readonly LaboratuvarDosyaTuru BakanlikcaZorunluTutulanYeterlikTestleri = new LaboratuvarDosyaTuru(15, "Bakanlıkça Zorunlu Tutulan Yeterlilik Testleri");
        public static readonly LaboratuvarDosyaTuru CihazKalibrasyonBelgesi = new LaboratuvarDosyaTuru(16, "Cihaz Kalibrasyon Belgesi");
        public static readonly LaboratuvarDosyaTuru LaboratuvarFotograflari = new LaboratuvarDosyaTuru(17, "Laboratuvar Fotoğrafları");
        /// <summary>
        /// The last key is 18, so a new member would take 19. Changing an existing key changes
        /// which field a given Value matches.
        /// </summary>
        public static readonly LaboratuvarDosyaTuru LaboratuvarYerlesimKrokisi = new LaboratuvarDosyaTuru(18, "Laboratuvar Yerleşim Krokisi");
    }
}
