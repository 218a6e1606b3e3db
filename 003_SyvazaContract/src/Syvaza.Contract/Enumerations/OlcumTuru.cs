/*
 * Six OlcumTuru values with keys 1 to 6, fixed by the private constructor so that no others can
 * exist.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumTuru
        : Enumeration
    {
        private OlcumTuru(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumTuru Emisyon = new OlcumTuru(1, "Emisyon");
        public static readonly OlcumTuru Imisyon = new OlcumTuru(2, "Imisyon");
        /// <summary>
        /// Keys 3 and 4 end in Gurultu and keys 5 and 6 end in Titresim. OlcumKapsami uses 1 and 2
        /// for those names, so keys do not carry across the two types.
        /// </summary>
        public static readonly OlcumTuru CevreselGurultu = new OlcumTuru(3, "Çevresel Gürültü");
        public static readonly OlcumTuru AkustikGurultu = new OlcumTuru(4, "Akustik Gürültü");
        public static readonly OlcumTuru BinaTitresim = new OlcumTuru(5, "Bina Titreşim");
        public static readonly OlcumTuru PatlamaTitresim = new OlcumTuru(6, "Patlama Titreşim");
    }
}
