/*
 * Five CezaTurleri values with keys 1 to 5. Each is a single static instance passed through the
 * private constructor to the Enumeration base.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class CezaTurleri
        : Enumeration
    {
        private CezaTurleri(int value, string displayName) : base(value, displayName) { }

        /// <summary>
        /// This type uses the same field names and keys as CezaSonucuTuru. Changing a key in either
        /// type breaks that pairing.
        /// </summary>
        public static readonly CezaTurleri BelgeIptal = new CezaTurleri(1, "Belge İptal");
        public static readonly CezaTurleri BelgeAski = new CezaTurleri(2, "Belge Askı");
        public static readonly CezaTurleri KapsamDaraltma = new CezaTurleri(3, "Kapsam Daraltma");
        public static readonly CezaTurleri KapsamAski = new CezaTurleri(4, "Kapsam Askı");
        public static readonly CezaTurleri CezaPuani = new CezaTurleri(5, "Ceza Puanı");
    }
}
