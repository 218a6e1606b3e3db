/*
 * Four DenetimNedeni values with keys 1 to 4, created only through the private constructor, so
 * these fields are the whole set.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DenetimNedeni
        : Enumeration
    {
        private DenetimNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly DenetimNedeni Planli = new DenetimNedeni(1, "Planlı");
        public static readonly DenetimNedeni Ani = new DenetimNedeni(2, "Ani");
        public static readonly DenetimNedeni Sahada = new DenetimNedeni(3, "Sahada");
        public static readonly DenetimNedeni Sikayet = new DenetimNedeni(4, "Şikayet");

    }
}
