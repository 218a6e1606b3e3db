/*
 * Closed set of chart kinds built on the Enumeration base. The private constructor limits it to
 * the six static instances, numbered 1 to 6, each with an empty description.
 */
using Zalbeno.Common.Enumerations;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Enum
{
    [DataContract]
    public class ChartTypes : Enumeration
    {
        private ChartTypes(int value, string displayName) : base(value, displayName, "")
        {
        }
        public static readonly ChartTypes Pie = new ChartTypes(1, "Pie");
        public static readonly ChartTypes Column = new ChartTypes(2, "Column");
        public static readonly ChartTypes Line = new ChartTypes(3, "Line");
        public static readonly ChartTypes Area = new ChartTypes(4, "Area");
        public static readonly ChartTypes Bar = new ChartTypes(5, "Bar");
        public static readonly ChartTypes Polar = new ChartTypes(6, "Polar");
    }
}
