/*
 * Carries step-four data of a proficiency application: method, limit unit and bounds, and
 * test-instruction and measurement-uncertainty texts with their file paths.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikAdim4Request :BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string MetotUid { get; set; }
        public string Limitbirimi { get; set; }
        /// <summary>
        /// Limits are kept as strings, so no numeric parsing or lower-below-upper ordering happens
        /// here.
        /// </summary>
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string Deneytalimatlari { get; set; }
        public string DeneyTalimatlariDosyaYolu { get; set; }
        public string OlcumBelirsizligiveMetotTeyidi { get; set; }
        public string OlcumBelirsizligiveMetotTeyidiDosyaYolu { get; set; }


        /// <summary>
        /// Looks only at Uid and Guncelleyen; an empty BasvuruUid or MetotUid still passes.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
