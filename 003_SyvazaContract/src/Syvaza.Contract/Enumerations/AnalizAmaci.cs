/*
 * Five purpose values numbered 1 to 5 with no gaps, each an integer paired with a display string.
 * The strings for 1 and 2 begin with the dotted capital İ, so an ordinal comparison against an
 * ASCII spelling starting with "I" will not match.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class AnalizAmaci : Enumeration
    {
        private AnalizAmaci(int value, string displayName) : base(value, displayName) { }
        public static readonly AnalizAmaci IcIzleme = new AnalizAmaci(1, "İç İzleme");
        public static readonly AnalizAmaci Izin = new AnalizAmaci(2, "İzin");
        public static readonly AnalizAmaci Denetim = new AnalizAmaci(3, "Denetim");
        public static readonly AnalizAmaci Lisans = new AnalizAmaci(4, "Lisans");
        public static readonly AnalizAmaci SyvazaSureci = new AnalizAmaci(5, "SyvazaSureci");
    }
}
