/*
 * Defines three fixed report-result values as Enumeration instances; the private constructor stops
 * outside code from creating more.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class RaporSonucu : Enumeration
    {
        /// <summary>
        /// None of the instances passes a description, so each gets the empty default.
        /// </summary>
        private RaporSonucu(int value, string displayName, string description = "") : base(value, displayName, description)
        {
        }

        public static readonly RaporSonucu Olumlu = new RaporSonucu(1, "Olumlu");
        public static readonly RaporSonucu Olumsuz = new RaporSonucu(2, "Olumsuz");
        public static readonly RaporSonucu Diger = new RaporSonucu(3, "Diğer");
    }
}
