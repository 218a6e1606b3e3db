/*
 * Six last-accreditation actions numbered 1 to 6. Values 5 and 6 repeat the suspensions at 1 and
 * 2, with an address-change reason added to the display string. They are separate instances, so
 * code that checks for suspension must test both pairs. The field KapsamGenişletme contains ş in
 * its identifier and must be referenced with that exact character.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class SonAkreditasyonIslemi : Enumeration
    {
        private SonAkreditasyonIslemi(int value, string displayName) : base(value, displayName) { }
        public static readonly SonAkreditasyonIslemi BelgeAskiyaAlindi = new SonAkreditasyonIslemi(1, "Belge Askıya Alındı");
        public static readonly SonAkreditasyonIslemi KapsamAskiyaAlindi = new SonAkreditasyonIslemi(2, "Kapsam Askıya Alındı");
        public static readonly SonAkreditasyonIslemi KapsamGenişletme = new SonAkreditasyonIslemi(3, "Kapsam Genişletme");
        public static readonly SonAkreditasyonIslemi KapsamDaraltma = new SonAkreditasyonIslemi(4, "Kapsam Daraltma");
        /// <summary>
        /// The display strings for 5 and 6 contain "( " with a space after the opening parenthesis,
        /// so they are exact labels, not patterns to match loosely.
        /// </summary>
        public static readonly SonAkreditasyonIslemi BelgeAskiyaAlindiAdresDegisikligi = new SonAkreditasyonIslemi(5, "Belge Askıya Alındı ( Adres Değişikliği Sebebi ile)");
        public static readonly SonAkreditasyonIslemi KapsamAskiyaAlindiAdresDegisikligi = new SonAkreditasyonIslemi(6, "Kapsam Askıya Alındı ( Adres Değişikliği Sebebi ile)");
    }
}
