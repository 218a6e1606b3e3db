/*
 * Describes one parameter measured at a Kaynak of an emission record. References here are uid plus
 * display name, with no int ids, and the unit name is derived from BirimId. OlcumSuresi is a
 * required int.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class EmisyonKaynakParametresiDto : BaseDto
    {
        public string EmisyonUid { get; set; }

        public string KaynakUid { get; set; }

        public string Kaynak { get; set; }

        public string KaynakOlcumUid { get; set; }

        public string KaynakOlcum { get; set; }

        public int BirimId { get; set; }

        /// <summary>
        /// Computed on each get from the LimitBirimi enumeration. A BirimId of 0 or below returns
        /// an empty string; otherwise the member's DisplayName is returned. There is no setter.
        /// </summary>
        public string Birim => BirimId > 0 ? Enumeration.FromValue<LimitBirimi>(BirimId).DisplayName : string.Empty;

        public string ParametreUid { get; set; }

        public string Parametre { get; set; }

        public string MKPMUid { get; set; }

        public string MevzuatUid { get; set; }

        public string Mevzuat { get; set; }

        public string KapsamUid { get; set; }

        public string Kapsam { get; set; }

        public string MetotUid { get; set; }

        public string Metot { get; set; }

        /// <summary>
        /// A non-nullable int, so an unset duration reads as 0, unlike the nullable one in
        /// EmisyonBelgeParametresiDto.
        /// </summary>
        public int OlcumSuresi { get; set; }

        public string MetotAciklama { get; set; }
    }
}
