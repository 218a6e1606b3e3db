/*
 * Three review statuses numbered 1 to 3. The Onaylandi field displays as Uygun and RedEdildi as
 * Uygun Değil, the same strings DenetimOlcumSonucu uses for 1 and 2. Treat the display text as a
 * label, not as a unique key.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IptalStatusu : Enumeration
    {
        private IptalStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly IptalStatusu IncelemeAsamasinda = new IptalStatusu(1, "İnceleme Aşamasında");
        public static readonly IptalStatusu Onaylandi = new IptalStatusu(2, "Uygun");
        public static readonly IptalStatusu RedEdildi = new IptalStatusu(3, "Uygun Değil");
    }
}
