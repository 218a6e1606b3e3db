/*
 * Eight fuel types numbered 1 to 8, each with a Turkish display string. The casing differs between
 * field names and labels: the field Lpg displays as LPG and Komur as Kömür. Lookups by display
 * text must therefore use the label exactly, not the field name.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class YakitTuru : Enumeration
    {
        private YakitTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly YakitTuru Komur = new YakitTuru(1, "Kömür");
        public static readonly YakitTuru Prina = new YakitTuru(2, "Prina");
        public static readonly YakitTuru DogalGaz = new YakitTuru(3, "Doğal Gaz");
        public static readonly YakitTuru Lpg = new YakitTuru(4, "LPG");
        public static readonly YakitTuru TehlikeliAtik = new YakitTuru(5, "Tehlikeli Atık");
        public static readonly YakitTuru TehlikesizAtik = new YakitTuru(6, "Tehlikesiz Atık");
        public static readonly YakitTuru Motorin = new YakitTuru(7, "Motorin");
        public static readonly YakitTuru Fueloil = new YakitTuru(8, "Fueloil");
    }
}
