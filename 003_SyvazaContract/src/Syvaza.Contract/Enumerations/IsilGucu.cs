/*
 * Three values, 1 to 3, whose display strings are the single letters A, B and C, identical to
 * their field names.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IsilGucu : Enumeration
    {
        private IsilGucu(int value, string displayName) : base(value, displayName) { }
        public static readonly IsilGucu A = new IsilGucu(1, "A");
        public static readonly IsilGucu B = new IsilGucu(2, "B");
        public static readonly IsilGucu C = new IsilGucu(3, "C");
    }
}
