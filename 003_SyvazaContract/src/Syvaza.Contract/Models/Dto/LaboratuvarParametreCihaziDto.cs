/*
 * Assigns one device (CihazId, CihazUid, Cihaz) of a laboratory to a document parameter referenced
 * only by BelgeParametresiUid.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarParametreCihaziDto : BaseDto
    {
        public string BelgeParametresiUid { get; set; }

        public int LaboratuvarId { get; set; }

        public string LaboratuvarUid { get; set; }

        public string Laboratuvar { get; set; }

        public int CihazId { get; set; }

        public string CihazUid { get; set; }

        public string Cihaz { get; set; }
    }
}
