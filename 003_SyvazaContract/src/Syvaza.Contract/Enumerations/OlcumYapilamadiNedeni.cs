/*
 * Six OlcumYapilamadiNedeni values with keys 1 to 6, each a single instance made through the
 * private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumYapilamadiNedeni
        : Enumeration
    {
        private OlcumYapilamadiNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumYapilamadiNedeni PersonelDurumu = new OlcumYapilamadiNedeni(1, "Personel Durumu");
        public static readonly OlcumYapilamadiNedeni HavaMuhalefeti = new OlcumYapilamadiNedeni(2, "Hava Muhalefeti");
        public static readonly OlcumYapilamadiNedeni KaynakArizasi = new OlcumYapilamadiNedeni(3, "Kaynak Arızası");
        /// <summary>
        /// CihazArizasi is 4 here but 3 in IptalNedeni, and key 3 here is KaynakArizasi. Only
        /// HavaMuhalefeti keeps the same key, 2, in both types.
        /// </summary>
        public static readonly OlcumYapilamadiNedeni CihazArizasi = new OlcumYapilamadiNedeni(4, "Cihaz Arızası");
        public static readonly OlcumYapilamadiNedeni TesisdenKaynaklananHata = new OlcumYapilamadiNedeni(5, "Tesisden Kaynaklanan Hata");
        public static readonly OlcumYapilamadiNedeni Diger = new OlcumYapilamadiNedeni(6, "Diğer");
    }
}
