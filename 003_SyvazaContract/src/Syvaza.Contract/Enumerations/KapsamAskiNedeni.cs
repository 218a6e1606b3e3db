/*
 * Holds a single KapsamAskiNedeni value, Nedenx with key 1. The private constructor allows no
 * others.
 */
using Syvaza.Core.Enumerations;


namespace Syvaza.Contract.Enumerations
{
    public class KapsamAskiNedeni
         : Enumeration
    {
        private KapsamAskiNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly KapsamAskiNedeni Nedenx = new KapsamAskiNedeni(1, "Test Kapsam Askı Nedeni");
    }
}
