/*
 * Two IsbirligiTipi values, Yurtici with key 1 and Yurtdisi with key 2. The private constructor
 * allows no other instances.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IsbirligiTipi
        : Enumeration
    {
        private IsbirligiTipi(int value, string displayName) : base(value, displayName) { }

        public static readonly IsbirligiTipi Yurtici = new IsbirligiTipi(1, "Yurtiçi");
        public static readonly IsbirligiTipi Yurtdisi = new IsbirligiTipi(2, "Yurtdışı");

    }
}
