/*
 * Carries an inspection finding: inspection uid, name, finding type, penalty type and subject
 * uids, outcome type and points.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class DenetimBulgusuRequest : BaseRequest
    {
        
        public string DenetimUid { get; set; }
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public int BulguTipiId { get; set; }
        public string BulguTipi { get; set; }
        public string CezaTuruUid { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaSonucuTuruId { get; set; }
        public int Puan { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen are checked; Puan and the penalty references are not examined.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
