/*
 * Four IncelemeNedeni values with keys 1 to 4, fixed by the private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IncelemeNedeni
        : Enumeration
    {
        private IncelemeNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly IncelemeNedeni Yeterlik = new IncelemeNedeni(1, "Yeterlik");
        /// <summary>
        /// BelgeYenileme, KapsamGenisletmeDaraltma and AdresDegisikligi also exist in LogTuru, but
        /// there they have keys 55 to 57, not 2 to 4. A Value cannot be carried from one type to
        /// the other.
        /// </summary>
        public static readonly IncelemeNedeni BelgeYenileme = new IncelemeNedeni(2, "Belge Yenileme");
        public static readonly IncelemeNedeni KapsamGenisletmeDaraltma = new IncelemeNedeni(3, "Kapsam Genişletme");
        public static readonly IncelemeNedeni AdresDegisikligi = new IncelemeNedeni(4, "Adres Değişikliği");
    }
}
