/*
 * Request body derived from BaseRequest. It pairs uid selections with limit values kept as
 * strings, a unit id and its text, and a list of device uids.
 */
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarDetayAdim4Request : BaseRequest
    {
        public string LaboratuvarUid { get; set; }
        public string BasvuruUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public string MetotUid { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string DeneytalimatlariUid { get; set; }
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }
        /// <summary>
        /// No constructor creates this list, so it stays null unless the caller or deserializer
        /// sets it. Code that enumerates it has to allow for null.
        /// </summary>
        public List<string> LaboratuvarCihazlari { get; set; }
        public string GuncellemeUid { get; set; }
        public string Aciklama { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen, which must be at least 1, are checked. The limits, the unit id
        /// and the device list pass through unvalidated.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
