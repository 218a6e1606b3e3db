/*
 * Two results, 1 Uygun and 2 Uygun Değil. IptalStatusu reuses these exact display strings for its
 * values 2 and 3.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DenetimOlcumSonucu : Enumeration
    {
        private DenetimOlcumSonucu(int value, string displayName) : base(value, displayName) { }
        public static readonly DenetimOlcumSonucu Uygun = new DenetimOlcumSonucu(1, "Uygun");
        public static readonly DenetimOlcumSonucu UygunDegil = new DenetimOlcumSonucu(2, "Uygun Değil");
    }
}
