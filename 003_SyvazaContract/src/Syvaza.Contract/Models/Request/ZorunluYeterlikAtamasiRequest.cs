/*
 * Carries a mandatory proficiency assignment: application, scope, parameter, limit unit and linked
 * laboratory entries.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request
{
    public class ZorunluYeterlikAtamasiRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }


        /// <summary>
        /// Left null unless set, and IsNotValid does not look at it.
        /// </summary>
        public List<string> LaboratuvarKPleri { get; set; }

        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
