/*
 * Three inspection results, with "not inspected" as its own value 1 rather than an absent one.
 * Olumlu is 2 and Olumsuz is 3, and no value is 0.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DenetimSonucu : Enumeration
    {
        private DenetimSonucu(int value, string displayName) : base(value, displayName) { }
        public static readonly DenetimSonucu DenetimYapilmadi = new DenetimSonucu(1, "Denetim Yapılmadı");
        public static readonly DenetimSonucu Olumlu = new DenetimSonucu(2, "Olumlu");
        public static readonly DenetimSonucu Olumsuz = new DenetimSonucu(3, "Olumsuz");
    }
}
