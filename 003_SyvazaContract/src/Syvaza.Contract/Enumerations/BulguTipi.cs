/*
 * A closed set of four BulguTipi values with keys 1 to 4. The private constructor means only these
 * static fields can exist, so adding a kind means adding a field here.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BulguTipi
        : Enumeration
    {
        private BulguTipi(int value, string displayName) : base(value, displayName) { }

        public static readonly BulguTipi Eksiklik = new BulguTipi(1, "Eksiklik");
        public static readonly BulguTipi Uygunsuzluk = new BulguTipi(2, "Uygunsuzluk");
        public static readonly BulguTipi Diger = new BulguTipi(3, "Görüş");
        public static readonly BulguTipi Yaptirim = new BulguTipi(4, "Yaptırım");
    }
}
