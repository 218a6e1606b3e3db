/*
 * Five sample statuses numbered 1 to 5. The field Raporlandı uses the dotless ı in its identifier.
 * IptalEdildi is 5 here, but 9 in BasvuruStatusu and 3 in EmisyonStatusu, so cancellation has no
 * shared integer across these sets.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class NumuneStatusu : Enumeration
    {
        private NumuneStatusu(int value, string displayName) : base(value, displayName) { }
        public static readonly NumuneStatusu NumuneKaydi = new NumuneStatusu(1, "Numune Kaydı");
        public static readonly NumuneStatusu AnalizYapiliyor = new NumuneStatusu(2, "Analiz Yapılıyor");
        public static readonly NumuneStatusu RaporlamaYapiliyor = new NumuneStatusu(3, "Raporlama Yapılıyor");
        public static readonly NumuneStatusu Raporlandı = new NumuneStatusu(4, "Raporlandı");
        public static readonly NumuneStatusu IptalEdildi = new NumuneStatusu(5, "İptal Edildi");
    }
}
