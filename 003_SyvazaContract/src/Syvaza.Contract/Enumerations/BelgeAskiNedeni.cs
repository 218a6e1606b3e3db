/*
 * Two suspension reasons, values 1 and 2, whose display strings are full Turkish phrases rather
 * than short labels. The private constructor allows no other instances.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BelgeAskiNedeni : Enumeration
    {
        private BelgeAskiNedeni(int value, string displayName) : base(value, displayName) { }
        public static readonly BelgeAskiNedeni LabAkreditasyon = new BelgeAskiNedeni(1, "Laboratuvarın akreditasyon belgesinin askıya alınması");
        public static readonly BelgeAskiNedeni LabTalep = new BelgeAskiNedeni(2, "Laboratuvarın talebi üzerine");
    }
}
