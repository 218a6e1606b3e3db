/*
 * Describes one method and scope parameter row of a proficiency application: limit unit and
 * bounds, instruction and uncertainty file uids, and the laboratory devices tied to it.
 * BasvuruYeterlikBelgeParametreleriRequest builds on it.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request

{
    public class BasvuruYeterlikBelgeParametresiRequest : BaseRequest
    {
        public string Aciklama { get; set; }
        public string BasvuruUid { get; set; }
        public string MetotUid { get; set; }
        public string KapsamUid { get; set; }
        public string MKPMUid { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public bool IsDeleted { get; set; }


        public string DeneyTalimatlariUid { get; set; }
        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }


        /// <summary>
        /// Not initialized here, so it stays null unless the caller sets it.
        /// </summary>
        public List<string> LaboratuvarCihazlari { get; set; }


        public string GuncellemeUid { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen are checked; the device list and the other uids are not.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }

}
