/*
 * Two cancellation kinds: 1 Iptal for full cancellation and 2 KismiIptal, shown as Kısmi İptal.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IptalTuru : Enumeration
    {
        private IptalTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly IptalTuru Iptal = new IptalTuru(1, "İptal");
        public static readonly IptalTuru KismiIptal = new IptalTuru(2, "Kısmi İptal");
    }
}
