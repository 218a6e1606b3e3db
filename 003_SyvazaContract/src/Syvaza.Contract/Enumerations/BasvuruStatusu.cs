/*
 * Nine application states numbered 1 to 9, in declaration order from Taslak to IptalEdildi. Each
 * state is one static instance; the private constructor means a new state can only be added as
 * another field here. Because each integer names exactly one state, renumbering a field changes
 * what an existing number maps to. Most display strings contain Turkish letters and several
 * contain spaces or a slash, so they suit display rather than use as keys.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BasvuruStatusu : Enumeration
    {
        private BasvuruStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly BasvuruStatusu Taslak = new BasvuruStatusu(1, "Taslak");
        public static readonly BasvuruStatusu BasvuruSorumlusuAtamasiBekliyor = new BasvuruStatusu(2, "Başvuru Sorumlusu Ataması Bekliyor");
        public static readonly BasvuruStatusu BasvuruIncelemeSureci = new BasvuruStatusu(3, "Başvuru İnceleme Süreci");
        public static readonly BasvuruStatusu KomisyonOnayiBekleniyor = new BasvuruStatusu(4, "Komisyon Onayı Bekleniyor");
        public static readonly BasvuruStatusu YerindeIncelemeDenetimSureci = new BasvuruStatusu(5, "Yerinde İnceleme/Denetim Süreci");
        public static readonly BasvuruStatusu BelgeHazirlaniyor = new BasvuruStatusu(6, "Belge Hazırlanıyor");
        public static readonly BasvuruStatusu BelgeOnaySureci = new BasvuruStatusu(7, "Belge Onay Süreci");
        public static readonly BasvuruStatusu Onaylandi = new BasvuruStatusu(8, "Onaylandı");
        public static readonly BasvuruStatusu IptalEdildi = new BasvuruStatusu(9, "İptal Edildi");
    }
}
