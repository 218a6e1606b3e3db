/*
 * Three inspection kinds numbered 1 to 3. The display string for 3 contains " / " with spaces,
 * which a match on the bare words would miss.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DenetimTuru : Enumeration
    {
        private DenetimTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly DenetimTuru Emisyon = new DenetimTuru(1, "Emisyon");
        public static readonly DenetimTuru Imisyon = new DenetimTuru(2, "İmisyon");
        public static readonly DenetimTuru Gurultu = new DenetimTuru(3, "Gürültü / Titreşim");
    }
}
