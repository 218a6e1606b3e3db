/*
 * Three statuses: 1 Taslak, 2 Aktif, 3 IptalEdildi. AnalizStatusu uses the same names with
 * different numbers (Aktif 1, Taslak 3), so never compare the two sets by integer.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class EmisyonStatusu : Enumeration
    {
        private EmisyonStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly EmisyonStatusu Taslak = new EmisyonStatusu(1, "Taslak");
        public static readonly EmisyonStatusu Aktif = new EmisyonStatusu(2, "Aktif");
        public static readonly EmisyonStatusu IptalEdildi = new EmisyonStatusu(3, "İptal Edildi");
    }
}
