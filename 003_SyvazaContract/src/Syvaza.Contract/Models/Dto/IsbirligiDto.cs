/*
 * Header of a cooperation between two laboratories on the record named by ReferansUid and
 * ReferansTablo. It has a usage period and an Atandi flag, without the parameter chain that
 * IsbirligiBelgeParametresiDto adds.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class IsbirligiDto : BaseDto
    {
        public string ReferansUid { get; set; }

        public string ReferansTablo { get; set; }

        public System.DateTime KullanimBaslangicTarihi { get; set; }

        public System.DateTime KullanimBitisTarihi { get; set; }

        public int IsteyenLaboratuvarId { get; set; }

        public string IsteyenLaboratuvarUid { get; set; }

        public string IsteyenLaboratuvar { get; set; }

        public int LaboratuvarId { get; set; }

        public string LaboratuvarUid { get; set; }

        public string Laboratuvar { get; set; }

        /// <summary>
        /// Atandi reads false unless set.
        /// </summary>
        public bool Atandi { get; set; }
    }
}
