/*
 * Two document kinds: 1 is Yeterlik Belgesi and 2 is Yeterlik Belgesi Eki. The private constructor
 * allows no third instance.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class LaboratuvarBelgeTuru : Enumeration
    {
        private LaboratuvarBelgeTuru(int value, string displayName) : base(value, displayName) { }

        public static readonly LaboratuvarBelgeTuru YeterlikBelgesi = new LaboratuvarBelgeTuru(1, "Yeterlik Belgesi");
        public static readonly LaboratuvarBelgeTuru YeterlikBelgesiEki = new LaboratuvarBelgeTuru(2, "Yeterlik Belgesi Eki");
    }
}
