/*
 * A closed catalogue of 65 LogTuru values with keys 1 to 65 in declaration order, each a single
 * static instance created through the private constructor. Static readonly initializers run in
 * textual order when the type is first used, so all 65 fields are set before any is read from
 * outside. Several names repeat names from other enumerations in this namespace but with different
 * keys, so a LogTuru Value must never be read as another type's Value.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class LogTuru
        : Enumeration
    {
        private LogTuru(int value, string displayName) : base(value, displayName) { }

        public static readonly LogTuru AnalizLaboratuvar = new LogTuru(1, "Analiz Laboratuvar");
        public static readonly LogTuru AnalizOlcum = new LogTuru(2, "Analiz Ölçüm");
        public static readonly LogTuru AnalizYeterlik = new LogTuru(3, "Analiz Yeterlik");
        public static readonly LogTuru BasvuruTamamla = new LogTuru(4, "Başvuru Tamamla");
        public static readonly LogTuru BasvuruBelgeParametresi = new LogTuru(5, "Başvuru Belge Parametresi");
        public static readonly LogTuru BasvuruIsbirligiParametresi = new LogTuru(6, "Başvuru Işbirliği Parametresi");
        public static readonly LogTuru BasvuruLaboratuvarCihazi = new LogTuru(7, "Başvuru Laboratuvar Cihazı");
        public static readonly LogTuru BasvuruLaboratuvarDosyasi = new LogTuru(8, "Başvuru Laboratuvar Dosyası");
        public static readonly LogTuru BasvuruLaboratuvarPersoneli = new LogTuru(9, "Başvuru Laboratuvar Personeli");
        /// <summary>
        /// CezaBasvurusu (10) and CezaBasvurusuPuani (11) are separate keys whose texts share a
        /// prefix. A prefix match on "Ceza Başvurusu" returns both.
        /// </summary>
        public static readonly LogTuru CezaBasvurusu = new LogTuru(10, "Ceza Başvurusu");
        public static readonly LogTuru CezaBasvurusuPuani = new LogTuru(11, "Ceza Başvurusu Puanı");
        public static readonly LogTuru CezaKonusu = new LogTuru(12, "Ceza Konusu");
        public static readonly LogTuru CezaTuru = new LogTuru(13, "Ceza Türü");
        public static readonly LogTuru Denetim = new LogTuru(14, "Denetim");
        public static readonly LogTuru DenetimBulgusu = new LogTuru(15, "Denetim Bulgusu");
        public static readonly LogTuru DenetimBulgusuDosyasi = new LogTuru(16, "Denetim Bulgusu Dosyası");
        public static readonly LogTuru DenetimKomisyonUyesi = new LogTuru(17, "Denetim Komisyon Üyesi");
        public static readonly LogTuru DenetimSubesi = new LogTuru(18, "Denetim Şubesi");
        /// <summary>
        /// DYSOnayi is key 19 here. CezaStatusu has a similarly named DYSOnayinda with key 2, and
        /// the two belong to different types with unrelated keys.
        /// </summary>
        public static readonly LogTuru DYSOnayi = new LogTuru(19, "DYS Onayı");
        public static readonly LogTuru Emisyon = new LogTuru(20, "Emisyon");
        public static readonly LogTuru EmisyonKaynakBilgisi = new LogTuru(21, "Emisyon Kaynak Bilgisi");
        public static readonly LogTuru EmisyonOlcumBilgisi = new LogTuru(22, "Emisyon Ölçüm Bilgisi");
        public static readonly LogTuru Grup = new LogTuru(23, "Grup");
        public static readonly LogTuru GrupKullanicilari = new LogTuru(24, "Grup Kullanıcıları");
        public static readonly LogTuru GrupRolleri = new LogTuru(25, "Grup Rolleri");
        public static readonly LogTuru GurultuTitresim = new LogTuru(26, "Gürültü Titreşim");
        public static readonly LogTuru GurultuTitresimKaynakBilgisi = new LogTuru(27, "Gürültü Titreşim Kaynak Bilgisi");
        public static readonly LogTuru GurultuTitresimOlcumBilgisi = new LogTuru(28, "Gürültü Titreşim Ölçüm Bilgisi");
        public static readonly LogTuru Imisyon = new LogTuru(29, "İmisyon");
        public static readonly LogTuru ImisyonOlcumBilgisi = new LogTuru(30, "İmisyon Ölçüm Bilgisi");
        public static readonly LogTuru ImisyonOlcumYeri = new LogTuru(31, "İmisyon Ölçüm Yeri");
        public static readonly LogTuru Kapsam = new LogTuru(32, "Kapsam");
        public static readonly LogTuru Kaynak = new LogTuru(33, "Kaynak");
        public static readonly LogTuru Kullanici = new LogTuru(34, "Kullanıcı");
        public static readonly LogTuru Laboratuvar = new LogTuru(35, "Laboratuvar");
        public static readonly LogTuru LaboratuvarBelgeParametresi = new LogTuru(36, "Laboratuvar Belge Parametresi");
        public static readonly LogTuru LaboratuvarCihazi = new LogTuru(37, "Laboratuvar Cihazı");
        /// <summary>
        /// LaboratuvarDosyasi (38) is a different member from BasvuruLaboratuvarDosyasi (8). The
        /// same split applies to the Cihazi, Personeli, BelgeParametresi and IsbirligiParametresi
        /// pairs, at keys 7/37, 9/40, 5/36 and 6/39.
        /// </summary>
        public static readonly LogTuru LaboratuvarDosyasi = new LogTuru(38, "Laboratuvar Dosyası");
        public static readonly LogTuru LaboratuvarIsbirligiParametresi = new LogTuru(39, "Laboratuvar İşbirliği Parametresi");
        public static readonly LogTuru LaboratuvarPersoneli = new LogTuru(40, "Laboratuvar Personeli");
        public static readonly LogTuru LaboratuvarTabloParametresi = new LogTuru(41, "Laboratuvar Tablo Parametresi");
        public static readonly LogTuru Metot = new LogTuru(42, "Metot");
        public static readonly LogTuru Mevzuat = new LogTuru(43, "Mevzuat");
        public static readonly LogTuru MKPM = new LogTuru(44, "MKPM");
        public static readonly LogTuru Nobet = new LogTuru(45, "Nöbet");
        public static readonly LogTuru Numune = new LogTuru(46, "Numune");
        public static readonly LogTuru OlcumKaydiIptalBasvurusu = new LogTuru(47, "Ölçüm Kaydı İptal Başvurusu");
        public static readonly LogTuru Parametre = new LogTuru(48, "Parametre");
        public static readonly LogTuru Rol = new LogTuru(49, "Rol");
        public static readonly LogTuru YazismaKanali = new LogTuru(50, "Yazışma Kanalı");
        public static readonly LogTuru YazismaMesajlari = new LogTuru(51, "Yazışma Mesajları");
        public static readonly LogTuru ZorunluYeterlik = new LogTuru(52, "Zorunlu Yeterlik");
        public static readonly LogTuru ZorunluYeterlikAtamasi = new LogTuru(53, "Zorunlu Yeterlik Ataması");
        /// <summary>
        /// Basvuru is 54 here and 1 in OnayTipi. The same name does not give the same key across
        /// types.
        /// </summary>
        public static readonly LogTuru Basvuru = new LogTuru(54, "Başvuru");
        /// <summary>
        /// BelgeYenileme, KapsamGenisletmeDaraltma and AdresDegisikligi are 55, 56 and 57 here but
        /// 2, 3 and 4 in IncelemeNedeni. Converting between the two types cannot go by Value.
        /// </summary>
        public static readonly LogTuru BelgeYenileme = new LogTuru(55, "Belge Yenileme");
        public static readonly LogTuru KapsamGenisletmeDaraltma = new LogTuru(56, "Kapsam Genisletme / Daraltma");
        public static readonly LogTuru AdresDegisikligi = new LogTuru(57, "Adres Değişikliği");
        public static readonly LogTuru UnvanDegisikligi = new LogTuru(58, "Ünvan Değişikliği");
        /// <summary>
        /// BelgeAski, KapsamAski and BelgeIptal take 59, 60 and 61 here, while CezaTurleri gives
        /// them 2, 4 and 1. For example, CezaTurleri.BelgeIptal has Value 1, and in this type key 1
        /// is AnalizLaboratuvar.
        /// </summary>
        public static readonly LogTuru BelgeAski = new LogTuru(59, "Belge Askı");
        public static readonly LogTuru KapsamAski = new LogTuru(60, "Kapsam Askı");
        public static readonly LogTuru BelgeIptal = new LogTuru(61, "Belge İptal");
        public static readonly LogTuru DenetimBelgeyeAitKapsamlar = new LogTuru(62, "Denetim Belgeye Ait Kapsamlar");
        public static readonly LogTuru DenetimBasvuruyaAitKapsamlar = new LogTuru(63, "Denetim Başvuruya Ait Kapsamlar");
        public static readonly LogTuru Raporlama = new LogTuru(64, "Raporlama");
        /// <summary>
        /// The last key is 65. A new log kind takes 66 so that no two fields share a Value.
        /// </summary>
        public static readonly LogTuru EmisyonDenetim = new LogTuru(65, "Emisyon Denetim");
    
    }
}
