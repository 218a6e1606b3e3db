/*
 * Defines eight fixed UygunsuzlukNedeni values, numbered 1 to 8 with no gaps, each created once
 * through the private constructor with a value and a display name.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class UygunsuzlukNedeni : Enumeration
    {
        private UygunsuzlukNedeni(int value, string displayName) : base(value, displayName)
        {
        }

        public static readonly UygunsuzlukNedeni PersonelYetkinDegil = new UygunsuzlukNedeni(1, "Personel Yetkin Değil");
        public static readonly UygunsuzlukNedeni CihazArizali = new UygunsuzlukNedeni(2, "Cihaz Arızalı");
        public static readonly UygunsuzlukNedeni CihazUygunDegil = new UygunsuzlukNedeni(3, "Cihaz Uygun Değil");
        public static readonly UygunsuzlukNedeni AparatEksik = new UygunsuzlukNedeni(4, "Aparat Eksik");
        public static readonly UygunsuzlukNedeni ParametreHatali = new UygunsuzlukNedeni(5, "Parametre Hatalı");
        public static readonly UygunsuzlukNedeni OlcumSuresiYetersiz = new UygunsuzlukNedeni(6, "Ölçüm Süresi Yetersiz");
        /// <summary>
        /// Diger (7) and Yok (8) are distinct instances with distinct values, so a check for one
        /// never matches the other.
        /// </summary>
        public static readonly UygunsuzlukNedeni Diger = new UygunsuzlukNedeni(7, "Diger");
        public static readonly UygunsuzlukNedeni Yok = new UygunsuzlukNedeni(8, "Yok");
    }
}
