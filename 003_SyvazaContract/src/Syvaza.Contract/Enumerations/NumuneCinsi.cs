/*
 * Thirteen NumuneCinsi values with keys 1 to 13, each created once through the private constructor
 * and passed to the Enumeration base.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneCinsi
        : Enumeration
    {
        private NumuneCinsi(int value, string displayName) : base(value, displayName) { }

        public static readonly NumuneCinsi SuAtikSu = new NumuneCinsi(1, "Su/Atık Su");
        /// <summary>
        /// This field name uses the dotless ı, unlike the ASCII spelling of the other fields. A
        /// reference written as AritmaCamuru will not compile.
        /// </summary>
        public static readonly NumuneCinsi ArıtmaCamuru = new NumuneCinsi(2, "Arıtma Çamuru");
        public static readonly NumuneCinsi Toprak = new NumuneCinsi(3, "Toprak");
        public static readonly NumuneCinsi KatiAtik = new NumuneCinsi(4, "Katı Atık");
        public static readonly NumuneCinsi DenizSuyu = new NumuneCinsi(5, "Deniz Suyu");
        public static readonly NumuneCinsi Komur = new NumuneCinsi(6, "Kömür");
        public static readonly NumuneCinsi SiviYakit = new NumuneCinsi(7, "Sıvı Yakıt");
        public static readonly NumuneCinsi Prina = new NumuneCinsi(8, "Prina");
        public static readonly NumuneCinsi EmisyonImisyon = new NumuneCinsi(9, "Emisyon / İmisyon");
        public static readonly NumuneCinsi IcHava = new NumuneCinsi(10, "İç Hava");
        public static readonly NumuneCinsi DisHava = new NumuneCinsi(11, "Dış Hava");
        public static readonly NumuneCinsi YagmurSuyu = new NumuneCinsi(12, "Yağmur Suyu");
        /// <summary>
        /// Diger closes the list at key 13. A kind added after it would take 14, and Diger would no
        /// longer be last.
        /// </summary>
        public static readonly NumuneCinsi Diger = new NumuneCinsi(13, "Diğer");
    }
}
