using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IsbirligiSorgulamaTuru : Enumeration
    {
        private IsbirligiSorgulamaTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly IsbirligiSorgulamaTuru IsbirligiYapan = new IsbirligiSorgulamaTuru(1, "İşbirliği Yapan Laboratuvar Listesi");
        public static readonly IsbirligiSorgulamaTuru IsbirligiYaptigi = new IsbirligiSorgulamaTuru(2, "İşbirliği Yaptığı Laboratuvar Listesi");
    }
}
