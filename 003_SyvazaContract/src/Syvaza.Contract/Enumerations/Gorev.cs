/*
 * A closed list of 21 Gorev values with keys 1 to 21 in declaration order, each created once
 * through the private constructor. Static readonly initializers run in textual order when the type
 * is first used, so every field is set before any member is read from outside.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class Gorev
        : Enumeration
    {
        private Gorev(int value, string displayName) : base(value, displayName) { }

        public static readonly Gorev GenelMudur = new Gorev(1, "Genel Müdür");
        public static readonly Gorev LaboratuvarMuduru = new Gorev(2, "Laboratuvar Müdürü");
        public static readonly Gorev KaliteYoneticisi = new Gorev(3, "Kalite Yöneticisi");
        public static readonly Gorev KaliteYoneticisiYardimcisi = new Gorev(4, "Kalite Yöneticisi Yardımcısı");
        public static readonly Gorev KaliteYoneticisiTemsilcisi = new Gorev(5, "Kalite Yöneticisi Temsilcisi");
        public static readonly Gorev LaboratuvarSorumlusu = new Gorev(6, "Laboratuvar Sorumlusu");
        public static readonly Gorev AnalizSorumlusu = new Gorev(7, "Analiz Sorumlusu");
        public static readonly Gorev EmisyonOlcumSorumlusu = new Gorev(8, "Emisyon Ölçüm Sorumlusu");
        public static readonly Gorev ImisyonOlcumSorumlusu = new Gorev(9, "Imisyon Ölçüm Sorumlusu");
        public static readonly Gorev GurultuOlcumSorumlusu = new Gorev(10, "Gürültü Ölçüm Sorumlusu");
        public static readonly Gorev RaporlamaSorumlusu = new Gorev(11, "Raporlama Sorumlusu");
        public static readonly Gorev NumuneKabulSorumlusu = new Gorev(12, "Numune Kabul Sorumlusu");
        public static readonly Gorev NumuneAlmaPersoneliSuGibi = new Gorev(13, "Numune Alma Personeli (Su, Atık Su)");
        public static readonly Gorev NumuneAlmaPersoneliToprakGibi = new Gorev(14, "Numune Alma Personeli (Toprak, Arıtma Çamuru, Atık, Atık Yağ)");
        public static readonly Gorev OlcumPersoneli = new Gorev(15, "Ölçüm Personeli");
        public static readonly Gorev LaboratuvarSefi = new Gorev(16, "Laboratuvar Şefi");
        public static readonly Gorev BirimSefi = new Gorev(17, "Birim Şefi");
        /// <summary>
        /// Diger holds key 18 and three members follow it. The largest key is therefore not Diger,
        /// and a range check that stops at 18 would leave out 19 to 21.
        /// </summary>
        public static readonly Gorev Diger = new Gorev(18, "Diğer");
        public static readonly Gorev SeosPersoneli = new Gorev(19, "Seos Personeli");
        public static readonly Gorev LaboratuvarMudurYardimcisi = new Gorev(20, "Laboratuvar Müdür Yardımcısı");
        /// <summary>
        /// The next free key is 22. Reusing an existing key would give two fields the same Value.
        /// </summary>
        public static readonly Gorev GenelMudurYardimcisi = new Gorev(21, "Genel Müdür Yardımcısı");
    }
}
