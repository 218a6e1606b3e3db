/*
 * Defines a fixed list of nineteen title values, each an Enumeration instance built with a numeric
 * value and a display name. The constructor is private, so these static readonly fields are the
 * only instances outside code can reach, and comparisons go through them or their numbers.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class Unvan : Enumeration
    {
        /// <summary>
        /// Only the value and display name reach the base constructor; unlike some sibling types,
        /// no description or result text is passed.
        /// </summary>
        private Unvan(int value, string displayName) : base(value, displayName)
        {
        }

        public static readonly Unvan Kimyager = new Unvan(1, "Kimyager");
        public static readonly Unvan Biyolog = new Unvan(2, "Biyolog");
        public static readonly Unvan KimyaMuhendisi = new Unvan(3, "Kimya Mühendisi");
        public static readonly Unvan ÇevreMuhendisi = new Unvan(4, "Çevre Mühendisi");
        public static readonly Unvan InşaatMuhendisi = new Unvan(5, "İnşaat Mühendisi");
        public static readonly Unvan FizikMuhendisi = new Unvan(6, "Fizik Mühendisi");
        public static readonly Unvan ZiraatMuhendisi = new Unvan(7, "Ziraat Mühendisi");
        public static readonly Unvan MadenMuhendisi = new Unvan(8, "Maden Mühendisi");
        public static readonly Unvan JeolojiMuhendisi = new Unvan(9, "Jeoloji Mühendisi");
        public static readonly Unvan HidrojeolojiMuhendisi = new Unvan(10, "Hidrojeoloji Mühendisi");
        public static readonly Unvan SuUrunleriMuhendisi = new Unvan(11, "Su Ürünleri Mühendisi");
        public static readonly Unvan DigerMuhendislikDallari = new Unvan(12, "Diğer Mühendislik Dalları");
        public static readonly Unvan Hekim = new Unvan(13, "Hekim");
        public static readonly Unvan VeterinerHekim = new Unvan(14, "Veteriner Hekim");
        public static readonly Unvan Tekniker = new Unvan(15, "Tekniker");
        public static readonly Unvan Teknisyen = new Unvan(16, "Teknisyen");
        public static readonly Unvan Fizikci = new Unvan(17, "Fizikçi");
        /// <summary>
        /// Diger holds 18 but is not the highest value, since GidaMuhendisi below it takes 19; the
        /// numbers run from 1 to 19 with no gaps.
        /// </summary>
        public static readonly Unvan Diger = new Unvan(18, "Diğer");
        public static readonly Unvan GidaMuhendisi = new Unvan(19, "Gıda Mühendisi");
    }
}
