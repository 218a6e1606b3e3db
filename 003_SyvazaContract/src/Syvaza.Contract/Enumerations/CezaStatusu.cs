/*
 * Four CezaStatusu values with keys 1 to 4. The constructor is private, so these static fields are
 * the only instances and no other code can create more.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class CezaStatusu
        : Enumeration
    {
        private CezaStatusu(int value, string displayName) : base(value, displayName) { }

        public static readonly CezaStatusu Taslak = new CezaStatusu(1, "Taslak");
        public static readonly CezaStatusu DYSOnayinda = new CezaStatusu(2, "DYS Onayında");
        public static readonly CezaStatusu Onaylandi = new CezaStatusu(3, "Onaylandı");
        public static readonly CezaStatusu Reddedildi = new CezaStatusu(4, "Reddedildi");
    }
}
