/*
 * Two EmisyonGrubu values, A with key 1 and B with key 2, fixed by the private constructor.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class EmisyonGrubu
        : Enumeration
    {
        private EmisyonGrubu(int value, string displayName) : base(value, displayName) { }

        public static readonly EmisyonGrubu A = new EmisyonGrubu(1, "A");
        public static readonly EmisyonGrubu B = new EmisyonGrubu(2, "B");
    }
}
