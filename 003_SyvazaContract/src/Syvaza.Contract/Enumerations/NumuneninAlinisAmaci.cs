/*
 * Four sampling purposes numbered 1 to 4, with Diger as the catch-all at 4. Denetim is 2 here, but
 * 3 in AnalizAmaci and 9 in BildirimKonusu, so each set must be read with its own numbering.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneninAlinisAmaci : Enumeration
    {
        private NumuneninAlinisAmaci(int value, string displayName) : base(value, displayName) { }

        public static readonly NumuneninAlinisAmaci Izleme = new NumuneninAlinisAmaci(1, "İzleme");
        public static readonly NumuneninAlinisAmaci Denetim = new NumuneninAlinisAmaci(2, "Denetim");
        public static readonly NumuneninAlinisAmaci YeterlilikTesti = new NumuneninAlinisAmaci(3, "Yeterlilik Testi");
        public static readonly NumuneninAlinisAmaci Diger = new NumuneninAlinisAmaci(4, "Diğer");
    }
}
