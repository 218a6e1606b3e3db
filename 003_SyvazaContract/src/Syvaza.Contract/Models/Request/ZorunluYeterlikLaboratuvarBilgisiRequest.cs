/*
 * Carries laboratory details for a mandatory proficiency: application, scope, parameter and
 * laboratory uids, province, analysis registry number and limit unit.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class ZorunluYeterlikLaboratuvarBilgisiRequest :BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public int IlId { get; set; }
        public string AnalizKayitNumarasi { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen are checked, so any of the four uids may be empty.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }


    }
}
