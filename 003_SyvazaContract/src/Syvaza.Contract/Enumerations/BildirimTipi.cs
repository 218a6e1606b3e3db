/*
 * Two values: 1 Bildirim and 2 Duyuru. The announcement value here is 2, while BildirimTuru.Duyuru
 * is 22 and BildirimKonusu.Duyurular is 10.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BildirimTipi : Enumeration
    {
        private BildirimTipi(int value, string displayName) : base(value, displayName) { }

        public static readonly BildirimTipi Bildirim = new BildirimTipi(1, "Bildirim");
        public static readonly BildirimTipi Duyuru = new BildirimTipi(2, "Duyuru");
    }
}
