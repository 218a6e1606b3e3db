/*
 * Six permission actions numbered 1 to 6: read, add, update, delete, run and list, in that order.
 * The private constructor keeps the set to these fields, and each integer identifies exactly one
 * action.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class YetkiEylemi : Enumeration
    {
        private YetkiEylemi(int value, string displayName) : base(value, displayName) { }

        public static readonly YetkiEylemi Okuma = new YetkiEylemi(1, "Okuma");
        public static readonly YetkiEylemi Ekleme = new YetkiEylemi(2, "Ekleme");
        public static readonly YetkiEylemi Guncelleme = new YetkiEylemi(3, "Güncelleme");
        public static readonly YetkiEylemi Silme = new YetkiEylemi(4, "Silme");
        public static readonly YetkiEylemi Calistir = new YetkiEylemi(5, "Çalıştır");
        public static readonly YetkiEylemi Listeleme = new YetkiEylemi(6, "Listeleme");
    }
}
