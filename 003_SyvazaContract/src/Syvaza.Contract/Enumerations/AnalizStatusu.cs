/*
 * Three statuses: 1 Aktif, 2 Pasif, 3 Taslak. The display strings Aktif and Pasif recur in other
 * sets here, so the string alone does not tell which type a value came from.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class AnalizStatusu : Enumeration
    {
        private AnalizStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly AnalizStatusu Aktif = new AnalizStatusu(1, "Aktif");
        public static readonly AnalizStatusu Pasif = new AnalizStatusu(2, "Pasif");
        public static readonly AnalizStatusu Taslak = new AnalizStatusu(3, "Taslak");
    }
}
