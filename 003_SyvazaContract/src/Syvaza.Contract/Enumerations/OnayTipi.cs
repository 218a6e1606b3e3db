/*
 * Holds one OnayTipi value, Basvuru with key 1. The private constructor keeps it the only
 * instance.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OnayTipi : Enumeration
    {
        private OnayTipi(int value, string displayName) : base(value, displayName) { }

        public static readonly OnayTipi Basvuru = new OnayTipi(1, "Başvuru");      
    }
}
