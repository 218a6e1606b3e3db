/*
 * Three sampling modes: value 1 shows as Anlık, 2 as 2 Saatlik and 3 as 24 Saatlik. The field
 * ArıtmaCamuru contains the dotless ı, so code must spell it exactly.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneAlinmaSekli : Enumeration
    {
        private NumuneAlinmaSekli(int value, string displayName) : base(value, displayName) { }
        public static readonly NumuneAlinmaSekli SuAtikSu = new NumuneAlinmaSekli(1, "Anlık");
        public static readonly NumuneAlinmaSekli ArıtmaCamuru = new NumuneAlinmaSekli(2, "2 Saatlik");
        public static readonly NumuneAlinmaSekli Toprak = new NumuneAlinmaSekli(3, "24 Saatlik");
    }
}
