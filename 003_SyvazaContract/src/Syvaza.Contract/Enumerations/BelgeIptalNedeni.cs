/*
 * Five cancellation reasons numbered 1 to 5, each with a full-sentence Turkish display string. The
 * field names repeat BasvuruTipi's first five names, yet this is a separate type. The reason each
 * value carries is given by its display string, not its field name.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class BelgeIptalNedeni : Enumeration
    {
        private BelgeIptalNedeni(int value, string displayName) : base(value, displayName) { }
        /// <summary>
        /// Field names match BasvuruTipi's values 1 to 5 with the same integers, but the display
        /// strings are this type's own reason texts.
        /// </summary>
        public static readonly BelgeIptalNedeni Yeterlik = new BelgeIptalNedeni(1, "Akreditasyon belgesinin iptali");
        public static readonly BelgeIptalNedeni BelgeYenileme = new BelgeIptalNedeni(2, "Yanıltıcı bilgi, belge ve raporların ibraz edilmesi");
        public static readonly BelgeIptalNedeni KapsamGenisletmeDaraltma = new BelgeIptalNedeni(3, "Personelin görevini yapmasını engelleyici davranışlarda bulunması");
        public static readonly BelgeIptalNedeni AdresDegisikligi = new BelgeIptalNedeni(4, "Yönetmenlik hükümlerine aykırı faaliyetin tespiti");
        public static readonly BelgeIptalNedeni UnvanDegisikligi = new BelgeIptalNedeni(5, "İbraz edilen belge ve ölçüm/analiz raporlarında tahrifat yapılması");
    }
}
