/*
 * Two kinds: 1 Analiz and 2, shown as Ölçüm. The field name Olcumm must be written exactly as
 * declared.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class EmisyonTipi : Enumeration
    {
        private EmisyonTipi(int value, string displayName) : base(value, displayName) { }
        public static readonly EmisyonTipi Analiz = new EmisyonTipi(1, "Analiz");
        public static readonly EmisyonTipi Olcumm = new EmisyonTipi(2, "Ölçüm");
    }
}
