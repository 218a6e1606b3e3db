/*
 * Defines two fixed YazismaTipi values, Basvuru with 1 and Bulgu with 2, created only through the
 * private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class YazismaTipi : Enumeration
    {
        private YazismaTipi(int value, string displayName) : base(value, displayName)
        {
        }

        public static readonly YazismaTipi Basvuru = new YazismaTipi(1, "Başvuru");
        public static readonly YazismaTipi Bulgu = new YazismaTipi(2, "Bulgu");
    }
}
