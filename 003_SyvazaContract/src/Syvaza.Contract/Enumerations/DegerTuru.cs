/*
 * Three value kinds: 1 Konsantrasyon, 2 Kütlesel Debi, 3 Sabit Değer. Display strings carry
 * Turkish letters that the field names omit.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class DegerTuru : Enumeration
    {
        private DegerTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly DegerTuru Konsantrasyon = new DegerTuru(1, "Konsantrasyon");
        public static readonly DegerTuru KutleselDebi = new DegerTuru(2, "Kütlesel Debi");
        public static readonly DegerTuru SabitDeger = new DegerTuru(3, "Sabit Değer");
    }
}
