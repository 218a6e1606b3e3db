/*
 * Twenty-three notification kinds numbered 1 to 23 with no gaps, each a static instance of the
 * shared Enumeration base. Entries 2 to 8 mirror application kinds in BasvuruTipi, but as a
 * different type with partly different integers. Most display strings are past-tense event
 * descriptions; 18 and 19 are full sentences ending with a full stop. Add a kind by appending a
 * new field with the next integer, 24, so that existing numbers keep their meaning.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BildirimTuru : Enumeration
    {
        private BildirimTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly BildirimTuru BasvuruYapildi = new BildirimTuru(1, "Başvuru Yapıldı");
        public static readonly BildirimTuru BelgeYenilemeYapildi = new BildirimTuru(2, "Belge Yenileme Başvurusu Yapıldı");
        public static readonly BildirimTuru KapsamGenisletmeYapildi = new BildirimTuru(3, "Kapsam Genişletme/Daraltma Başvurusu Yapıldı");
        public static readonly BildirimTuru AdresDegisikligiYapildi = new BildirimTuru(4, "Adres Değişikliği Başvurusu Yapıldı");
        public static readonly BildirimTuru UnvanDegisikligiYapildi = new BildirimTuru(5, "Ünvan Değişikliği Başvurusu Yapıldı");
        /// <summary>
        /// BelgeAskiYapildi is 6, BelgeIptalYapildi is 8 and KapsamAskiYapildi is 7, while the
        /// matching BasvuruTipi values are 7, 6 and 8. Translate by name, not by integer.
        /// </summary>
        public static readonly BildirimTuru BelgeAskiYapildi = new BildirimTuru(6, "Belge Askı Başvurusu Yapıldı");
        public static readonly BildirimTuru KapsamAskiYapildi = new BildirimTuru(7, "Kapsam Askı Başvurusu Yapıldı");
        public static readonly BildirimTuru BelgeIptalYapildi = new BildirimTuru(8, "Belge İptal Başvurusu Yapıldı");
        public static readonly BildirimTuru CezaPuaniYapildi = new BildirimTuru(9, "Ceza Puanı İşletimi Kaydı Girildi");
        public static readonly BildirimTuru DenetimKaydiYapildi = new BildirimTuru(10, "Denetim Kaydı Yapıldı");
        public static readonly BildirimTuru BasvuruGuncellendi = new BildirimTuru(11, "Başvuru Güncellendi");
        /// <summary>
        /// Values 12 and 13 are update events for personnel and devices, while 20 and 21 below are
        /// separate personnel and device notification kinds. The two pairs are distinct values and
        /// are not interchangeable.
        /// </summary>
        public static readonly BildirimTuru LaboratuvarPersoneliGuncellendi = new BildirimTuru(12, "Laboratuvar Personeli Güncellendi");
        public static readonly BildirimTuru LaboratuvarCihaziGuncellendi = new BildirimTuru(13, "Laboratuvar Cihazi Güncellendi");
        public static readonly BildirimTuru BasvuruGenelBilgileriGuncellendi = new BildirimTuru(14, "Başvuru Genel Bilgileri Güncellendi");
        public static readonly BildirimTuru AdresBilgileriGuncellendi = new BildirimTuru(15, "Adres Bilgileri Güncellendi");
        public static readonly BildirimTuru UnvanBilgileriGuncellendi = new BildirimTuru(16, "Ünvan Bilgileri Güncellendi");
        public static readonly BildirimTuru BelgeAskiGuncellendi = new BildirimTuru(17, "Belge Askı Güncellendi");
        /// <summary>
        /// The display strings for 18 and 19 are sentences ending with a full stop, unlike most
        /// labels in this set.
        /// </summary>
        public static readonly BildirimTuru PersonelCihazAtamasi = new BildirimTuru(18, "Personel ve Cihaz ataması yapınız.");
        public static readonly BildirimTuru LaboratuvarDosya = new BildirimTuru(19, "Yeni Dosya Eklendi.");
        public static readonly BildirimTuru LaboratuvarPersonelBildirimi = new BildirimTuru(20, "Laboratuvar Personel Bildirimi");
        public static readonly BildirimTuru LaboratuvarCihazBildirimi = new BildirimTuru(21, "Laboratuvar Cihaz Bildirimi");
        public static readonly BildirimTuru Duyuru = new BildirimTuru(22, "Duyuru");
        /// <summary>
        /// KomisyonTalebi is 23 here, but the related subject BildirimKonusu.KomisyonUyeTalebi is
        /// 4.
        /// </summary>
        public static readonly BildirimTuru KomisyonTalebi = new BildirimTuru(23, "Komisyon üyesi talebi");
    }
}
