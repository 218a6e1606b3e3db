/*
 * Two-value set in which 0 displays as Pasif and 1 as Aktif. The private constructor allows no
 * other instances.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class Aktif : Enumeration
    {
        private Aktif(int value, string displayName) : base(value, displayName) { }
        public static readonly Aktif False = new Aktif(0, "Pasif");
        public static readonly Aktif True = new Aktif(1, "Aktif");
    }
}
