/*
 * Eleven OlcumYeri values with keys 1 to 11 in declaration order, each created once through the
 * private constructor. No other instances can exist.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumYeri
        : Enumeration
    {
        private OlcumYeri(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumYeri BinaIci = new OlcumYeri(1, "Bina İçi");
        public static readonly OlcumYeri BinaDisi = new OlcumYeri(2, "Bina Dışı");
        public static readonly OlcumYeri Yol = new OlcumYeri(3, "Yol");
        public static readonly OlcumYeri OlculenTesis = new OlcumYeri(4, "Ölçülen Tesis");
        public static readonly OlcumYeri KomsuTesis = new OlcumYeri(5, "Komşu Tesis");
        public static readonly OlcumYeri Park = new OlcumYeri(6, "Park");
        public static readonly OlcumYeri Arazi = new OlcumYeri(7, "Arazi");
        public static readonly OlcumYeri Hastane = new OlcumYeri(8, "Hastane");
        public static readonly OlcumYeri Okul = new OlcumYeri(9, "Okul");
        public static readonly OlcumYeri DiniTesis = new OlcumYeri(10, "Dini Tesis");
        /// <summary>
        /// Diger closes the list at key 11. If a member is added after it, Diger is no longer the
        /// highest key, so code that finds it by position would pick the wrong field.
        /// </summary>
        public static readonly OlcumYeri Diger = new OlcumYeri(11, "Diğer");
    }
}
