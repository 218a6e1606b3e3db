/*
 * Request for a measurement-uncertainty file on a certificate parameter; its fields and check
 * match BelgeParamDeneyTalimatlariRequest, but the class is named
 * BelgeParamOlcumBelirsizligiRequest, not after the file.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class BelgeParamOlcumBelirsizligiRequest : BaseRequest
    {
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        public string BelgeParametresiUid { get; set; }
        public string BasvuruUid { get; set; }
        public string ReferansTablo { get; set; }
        public bool IsDeleted { get; set; }

        public bool IsNotValid()
        {
            // Same rule as its sibling: IsDeleted is ignored, and only Uid and Guncelleyen decide
            // the result.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
