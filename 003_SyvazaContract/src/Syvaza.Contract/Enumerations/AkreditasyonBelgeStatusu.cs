/*
 * Defines a closed set of three certificate statuses on the shared Enumeration base. The
 * constructor is private, so these static fields are the only instances. The values are 1, 8 and
 * 9; 2 to 7 are unused.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class AkreditasyonBelgeStatusu : Enumeration
    {
        private AkreditasyonBelgeStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly AkreditasyonBelgeStatusu Aktif = new AkreditasyonBelgeStatusu(1, "Aktif");
        public static readonly AkreditasyonBelgeStatusu Iptal = new AkreditasyonBelgeStatusu(8, "İptal");
        public static readonly AkreditasyonBelgeStatusu Diger = new AkreditasyonBelgeStatusu(9, "Diğer");
    }
}
