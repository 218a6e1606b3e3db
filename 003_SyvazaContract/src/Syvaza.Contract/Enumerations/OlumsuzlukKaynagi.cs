/*
 * Three sources of a negative result: 1 firm, 2 laboratory and 3 Diger. The private constructor
 * keeps the set at these three instances.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlumsuzlukKaynagi : Enumeration
    {
        private OlumsuzlukKaynagi(int value, string displayName) : base(value, displayName) { }

        public static readonly OlumsuzlukKaynagi FirmaKaynakli = new OlumsuzlukKaynagi(1, "Firma Kaynaklı");
        public static readonly OlumsuzlukKaynagi LaboratuvarKaynakli = new OlumsuzlukKaynagi(2, "Laboratuvar Kaynaklı");
        public static readonly OlumsuzlukKaynagi Diger = new OlumsuzlukKaynagi(3, "Diğer");
    }
}
