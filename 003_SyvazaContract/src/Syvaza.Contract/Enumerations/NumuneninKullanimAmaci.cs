/*
 * Four usage purposes numbered 1 to 4. IsinmaSanayi is its own instance with value 3, not
 * something built from 1 and 2. Nothing in this type combines values, so a record holds exactly
 * one of the four.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneninKullanimAmaci : Enumeration
    {
        private NumuneninKullanimAmaci(int value, string displayName) : base(value, displayName) { }
        public static readonly NumuneninKullanimAmaci Isinma = new NumuneninKullanimAmaci(1, "Isınma");
        public static readonly NumuneninKullanimAmaci Sanayi = new NumuneninKullanimAmaci(2, "Sanayi");
        public static readonly NumuneninKullanimAmaci IsinmaSanayi = new NumuneninKullanimAmaci(3, "Isınma/Sanayi");
        public static readonly NumuneninKullanimAmaci Diger = new NumuneninKullanimAmaci(4, "Diğer");
    }
}
