/*
 * Four record kinds numbered 1 to 4, each with a Turkish display string. The constructor is
 * private, so any new kind must be added as a field here, using the next integer to keep existing
 * numbers stable.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class EmisyonTuru : Enumeration
    {
        private EmisyonTuru(int value, string displayName) : base(value, displayName) { }
        public static readonly EmisyonTuru MerkezKaydi = new EmisyonTuru(1, "Merkez Kaydı");
        public static readonly EmisyonTuru IsbirligiKaydi = new EmisyonTuru(2, "İş Birliği Kaydı");
        public static readonly EmisyonTuru TaseronKaydi = new EmisyonTuru(3, "Taşeron Kaydı");
        public static readonly EmisyonTuru HavaEmisyonu = new EmisyonTuru(4, "Hava Emisyonu");
    }
}
