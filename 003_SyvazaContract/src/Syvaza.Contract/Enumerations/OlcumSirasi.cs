/*
 * Three OlcumSirasi values whose keys 1 to 3 equal the number at the start of each text. For
 * example, Olcum2 has key 2 and text "2.Ölçüm".
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumSirasi
        : Enumeration
    {
        private OlcumSirasi(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumSirasi Olcum1 = new OlcumSirasi(1, "1.Ölçüm");
        public static readonly OlcumSirasi Olcum2 = new OlcumSirasi(2, "2.Ölçüm");
        public static readonly OlcumSirasi Olcum3 = new OlcumSirasi(3, "3.Ölçüm");

    }
}
