/*
 * A closed set of five CezaSonucuTuru values with keys 1 to 5. Each is built once through the
 * private constructor, which passes its key and text to the Enumeration base.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class CezaSonucuTuru
        : Enumeration
    {
        private CezaSonucuTuru(int value, string displayName) : base(value, displayName) { }

        /// <summary>
        /// The field names and keys 1 to 5 match CezaTurleri one for one, so the two types line up
        /// by Value. The texts here are longer and differ from that type's.
        /// </summary>
        public static readonly CezaSonucuTuru BelgeIptal = new CezaSonucuTuru(1, "Yanıltıcı Bilgi Belge (Belge İptal)");
        public static readonly CezaSonucuTuru BelgeAski = new CezaSonucuTuru(2, "Akreditasyon Belgesinin Askıya Alınması(Belge Askı)");
        public static readonly CezaSonucuTuru KapsamDaraltma = new CezaSonucuTuru(3, "Sertifikasız Eleman Çalıştırma (Kapsam Askı)");
        public static readonly CezaSonucuTuru KapsamAski = new CezaSonucuTuru(4, "Asgari Fiyat Tarifisine Uymama(50)");
        public static readonly CezaSonucuTuru CezaPuani = new CezaSonucuTuru(5, "Analiz Rapor Uygunsuzluğu(30)");
    }
}
