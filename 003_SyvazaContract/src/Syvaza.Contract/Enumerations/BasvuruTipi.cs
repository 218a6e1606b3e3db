/*
 * Eight application kinds numbered 1 to 8. BildirimTuru has a matching "Yapildi" value for each
 * kind except Yeterlik, but the integers only line up for 2 to 5. BelgeIptal is 6 here but
 * BelgeIptalYapildi is 8 there. BelgeAski is 7 here and 6 there, and KapsamAski is 8 here and 7
 * there. Convert between the two sets by name, not by integer.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BasvuruTipi : Enumeration
    {
        private BasvuruTipi(int value, string displayName) : base(value, displayName) { }
        public static readonly BasvuruTipi Yeterlik = new BasvuruTipi(1, "Yeterlik");
        public static readonly BasvuruTipi BelgeYenileme = new BasvuruTipi(2, "Belge Yenileme");
        public static readonly BasvuruTipi KapsamGenisletmeDaraltma = new BasvuruTipi(3, "Kapsam Genişletme/Daraltma");
        public static readonly BasvuruTipi AdresDegisikligi = new BasvuruTipi(4, "Adres Değişikliği");
        public static readonly BasvuruTipi UnvanDegisikligi = new BasvuruTipi(5, "Ünvan Değişikliği");
        public static readonly BasvuruTipi BelgeIptal = new BasvuruTipi(6, "Belge İptal");
        public static readonly BasvuruTipi BelgeAski = new BasvuruTipi(7, "Belge Askı");
        public static readonly BasvuruTipi KapsamAski = new BasvuruTipi(8, "Kapsam Askı");
    }
}
