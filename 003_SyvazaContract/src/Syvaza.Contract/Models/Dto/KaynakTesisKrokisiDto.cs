/*
 * Links one stored file (DosyaUid, DosyaAdi) to a Kaynak given by int id, uid and name, with a
 * ReferansTablo string tag.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class KaynakTesisKrokisiDto : BaseDto
    {
        public string DosyaUid { get; set; }

        public string DosyaAdi { get; set; }

        public int KaynakId { get; set; }

        public string KaynakUid { get; set; }

        public string Kaynak { get; set; }

        public string ReferansTablo { get;  set; }
    }
}
