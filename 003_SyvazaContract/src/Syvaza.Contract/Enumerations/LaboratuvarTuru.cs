/*
 * Two LaboratuvarTuru values, Ozel with key 1 and Kamu with key 2. Neither passes the optional
 * description, so both hand the parameter's default to the base.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class LaboratuvarTuru
        : Enumeration
    {
        private LaboratuvarTuru(int value, string displayName, string description = "") : base(value, displayName, description) { }

        public static readonly LaboratuvarTuru Ozel = new LaboratuvarTuru(1, "Özel");
        public static readonly LaboratuvarTuru Kamu = new LaboratuvarTuru(2, "Kamu");
    }
}
