/*
 * Five OlcumNedeni values with keys 1 to 5, each created once through the private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumNedeni
        : Enumeration
    {
        private OlcumNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumNedeni Izin = new OlcumNedeni(1, "İzin");
        public static readonly OlcumNedeni Teyid = new OlcumNedeni(2, "Teyid");
        public static readonly OlcumNedeni YetkiliMerciTalebi = new OlcumNedeni(3, "Yetkili Merci Talebi");
        /// <summary>
        /// KGS2 and YGT (keys 4 and 5) both have texts starting with "SEOS - ". A prefix match on
        /// that string returns exactly these two.
        /// </summary>
        public static readonly OlcumNedeni KGS2 = new OlcumNedeni(4, "SEOS - KGS2");
        public static readonly OlcumNedeni YGT = new OlcumNedeni(5, "SEOS - YGT");

    }
}
