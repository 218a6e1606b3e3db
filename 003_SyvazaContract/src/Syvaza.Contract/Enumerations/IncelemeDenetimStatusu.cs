/*
 * Seven IncelemeDenetimStatusu values with keys 1 to 7, made only through the private constructor,
 * so no other status can be created outside this class.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IncelemeDenetimStatusu
        : Enumeration
    {
        /// <summary>
        /// The description parameter is optional. No field here passes one, so every member hands
        /// the parameter's default to the base.
        /// </summary>
        private IncelemeDenetimStatusu(int value, string displayName, string description = "") : base(value, displayName, description) { }

        public static readonly IncelemeDenetimStatusu KomisyonUyeleriOlusturuluyor = new IncelemeDenetimStatusu(1, "Komisyon Üyeleri Oluşturuluyor");
        public static readonly IncelemeDenetimStatusu DenetimTarihiBelirleniyor = new IncelemeDenetimStatusu(2, "İnceleme/Denetim Tarihi Belirleniyor");
        public static readonly IncelemeDenetimStatusu DenetimTarihiBelirlendi = new IncelemeDenetimStatusu(3, "İnceleme/Denetim Tarihi Belirlendi");
        public static readonly IncelemeDenetimStatusu EksikliklerBelirleniyor = new IncelemeDenetimStatusu(4, "Eksiklikler Belirleniyor");
        /// <summary>
        /// Keys 5 and 6 have texts that differ only by the "(Ceza)" suffix. A prefix match on
        /// "Tamamlandı" therefore finds both.
        /// </summary>
        public static readonly IncelemeDenetimStatusu TamamlandiCeza = new IncelemeDenetimStatusu(5, "Tamamlandı (Ceza)");
        public static readonly IncelemeDenetimStatusu Tamamlandi = new IncelemeDenetimStatusu(6, "Tamamlandı");
        public static readonly IncelemeDenetimStatusu Iptal = new IncelemeDenetimStatusu(7, "İptal");
    }
}
