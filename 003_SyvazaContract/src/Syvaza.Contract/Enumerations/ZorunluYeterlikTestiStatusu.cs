/*
 * Defines seven fixed ZorunluYeterlikTestiStatusu values, numbered 1 to 7, each built through the
 * private constructor with only a value and a display name.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class ZorunluYeterlikTestiStatusu : Enumeration
    {
        private ZorunluYeterlikTestiStatusu(int value, string displayName) : base(value, displayName)
        {
        }

        /// <summary>
        /// The numbers differ from ZorunluYeterlikStatusu despite shared names: Taslak is 1 here
        /// but 6 there, and Pasif is 2 here but 5 there, so values cannot be carried across the two
        /// types.
        /// </summary>
        public static readonly ZorunluYeterlikTestiStatusu Taslak = new ZorunluYeterlikTestiStatusu(1, "Taslak");
        public static readonly ZorunluYeterlikTestiStatusu Pasif = new ZorunluYeterlikTestiStatusu(2, "Pasif");
        public static readonly ZorunluYeterlikTestiStatusu Gonderildi = new ZorunluYeterlikTestiStatusu(3, "Gönderildi");
        public static readonly ZorunluYeterlikTestiStatusu Gonderilmedi = new ZorunluYeterlikTestiStatusu(4, "Gönderilmedi");
        public static readonly ZorunluYeterlikTestiStatusu Basarili = new ZorunluYeterlikTestiStatusu(5, "Başarılı");
        public static readonly ZorunluYeterlikTestiStatusu KabulEdilebilir = new ZorunluYeterlikTestiStatusu(6, "Kabul Edilebilir");
        public static readonly ZorunluYeterlikTestiStatusu Basarisiz = new ZorunluYeterlikTestiStatusu(7, "Başarısız");
    }
}
