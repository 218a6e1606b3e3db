/*
 * Two OlcumKapsami values, Gurultu with key 1 and Titresim with key 2, fixed by the private
 * constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class OlcumKapsami
        : Enumeration
    {
        private OlcumKapsami(int value, string displayName) : base(value, displayName) { }

        public static readonly OlcumKapsami Gurultu = new OlcumKapsami(1, "Gürültü");
        public static readonly OlcumKapsami Titresim = new OlcumKapsami(2, "Titreşim");

    }
}
