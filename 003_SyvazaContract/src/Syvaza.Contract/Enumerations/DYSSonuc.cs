/*
 * Four outcome values numbered 1 to 4, each shown as a full Turkish sentence about the state of a
 * draft. The private constructor means no outcome other than these four fields can exist.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DYSSonuc : Enumeration
    {
        private DYSSonuc(int value, string displayName) : base(value, displayName) { }
        /// <summary>
        /// Display strings here are complete sentences, so they suit direct display rather than use
        /// as compact keys.
        /// </summary>
        public static readonly DYSSonuc TaslakImzaIsleminde = new DYSSonuc(1, "Taslak imza işleminde beklemektedir");
        public static readonly DYSSonuc TaslakAkisiIptal = new DYSSonuc(2, "Taslak akışı iptal edilmiştir");
        public static readonly DYSSonuc TaslakIade = new DYSSonuc(3, "Taslak iade edilmiştir");
        public static readonly DYSSonuc TaslakImzalanmis = new DYSSonuc(4, "Taslak imzalanmış ve belgeye dönüşmüştür");
    }
}
