/*
 * Five query modes numbered 1 to 5, with Hepsi at 5 as its own value rather than a combination of
 * the others. The field Laboratuvarlarımız uses the dotless ı in its identifier, which C# permits.
 * Any reference to it must use that exact character, or it will not compile.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IsbirligiSorgulamaTuru : Enumeration
    {
        private IsbirligiSorgulamaTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly IsbirligiSorgulamaTuru IsbirligiYapan = new IsbirligiSorgulamaTuru(1, "İşbirliği Yapan Laboratuvar Listesi");
        public static readonly IsbirligiSorgulamaTuru IsbirligiYaptigi = new IsbirligiSorgulamaTuru(2, "İşbirliği Yaptığı Laboratuvar Listesi");
        public static readonly IsbirligiSorgulamaTuru Laboratuvarlarimız = new IsbirligiSorgulamaTuru(3, "Laboratuvarlarımız");
        public static readonly IsbirligiSorgulamaTuru AnlasmaYaptiklarimiz = new IsbirligiSorgulamaTuru(4, "Anlaşma Yaptıklarımız");
        public static readonly IsbirligiSorgulamaTuru Hepsi = new IsbirligiSorgulamaTuru(5, "Hepsi");
    }
}
