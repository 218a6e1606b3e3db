/*
 * Four IptalNedeni values with keys 1 to 4, each created once through the private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IptalNedeni
        : Enumeration
    {

        private IptalNedeni(int value, string displayName) : base(value, displayName) { }

        public static readonly IptalNedeni TesisArizasi = new IptalNedeni(1, "Tesis Arizasi");
        /// <summary>
        /// HavaMuhalefeti has key 2 here and in OlcumYapilamadiNedeni. CihazArizasi is 3 here but 4
        /// there, so the two types do not share keys in general.
        /// </summary>
        public static readonly IptalNedeni HavaMuhalefeti = new IptalNedeni(2, "Hava Muhalefeti");
        public static readonly IptalNedeni CihazArizasi = new IptalNedeni(3, "Cihaz Arizası");
        public static readonly IptalNedeni Personel = new IptalNedeni(4, "Personel");
    }
}
