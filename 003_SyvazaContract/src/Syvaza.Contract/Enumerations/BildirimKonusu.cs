/*
 * Ten notification subjects numbered 1 to 10. Each display string is a descriptive sentence rather
 * than a short label, several with parenthetical notes. Three sets in this namespace have an
 * announcement value with a different integer: Duyurular is 10 here, BildirimTipi.Duyuru is 2 and
 * BildirimTuru.Duyuru is 22. Matching them by number would therefore pair the wrong items. The
 * private constructor keeps this list fixed to these ten fields.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BildirimKonusu : Enumeration
    {
        private BildirimKonusu(int value, string displayName) : base(value, displayName) { }
        public static readonly BildirimKonusu TumBasvurular = new BildirimKonusu(1, "Tüm başvurular yapıldığında bildirimler");
        public static readonly BildirimKonusu TumBasvurularGuncelleme = new BildirimKonusu(2, "Tüm başvurulara ait güncelleme bildirimleri");
        /// <summary>
        /// KomisyonOnayi is 3 here, while the related commission-request notification kind,
        /// BildirimTuru.KomisyonTalebi, is 23, so the two sets cannot be mapped by integer.
        /// </summary>
        public static readonly BildirimKonusu KomisyonOnayi = new BildirimKonusu(3, "Komisyon onayı");
        public static readonly BildirimKonusu KomisyonUyeTalebi = new BildirimKonusu(4, "Komisyona üye talebi (Yeterlilik şube müdür tarafından yapılan)");
        public static readonly BildirimKonusu AskiIptalCeza = new BildirimKonusu(5, "Askı, İptal ve ceza puanları bildirimi (dys onayından sonra)");
        public static readonly BildirimKonusu LaboratuvarDetay = new BildirimKonusu(6, "Genel Bilgilere ait bildirimler (laboratuvar detay sayfasında yapılan güncellemeler)");
        public static readonly BildirimKonusu LaboratuvarDosyalari = new BildirimKonusu(7, "Laboratuvar Dosyaları bildirimi ve güncellemelere ait bildirimler");
        public static readonly BildirimKonusu LaboratuvarDetayInsert = new BildirimKonusu(8, "Laboratuvar detay sayfasında yapılan update ve insert (belge parametreleri hariç)");
        public static readonly BildirimKonusu Denetim = new BildirimKonusu(9, "ilgili denetime ait eksiklik bildirimi ve güncellemelere ait bildirimler");
        public static readonly BildirimKonusu Duyurular = new BildirimKonusu(10, "Duyuru Eklendiğinde");
    }
}
