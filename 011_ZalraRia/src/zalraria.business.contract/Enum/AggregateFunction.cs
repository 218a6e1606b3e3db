/*
 * Closed set of aggregate function values built on the shared Enumeration base. The private
 * constructor means only the five static instances here exist, numbered 1 to 5, each passing an
 * empty description to the base.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public class AggregateFunction : Enumeration
    {
        private AggregateFunction(int value, string displayName) : base(value, displayName, "")
        {
        }
        public static readonly AggregateFunction Sum = new AggregateFunction(1, "Sum");
        public static readonly AggregateFunction Average = new AggregateFunction(2, "Average");
        public static readonly AggregateFunction Count = new AggregateFunction(3, "Count");
        public static readonly AggregateFunction Maximum = new AggregateFunction(4, "Maximum");
        public static readonly AggregateFunction Minimum = new AggregateFunction(5, "Minimum");
    }
}
