/*
 * Carries a penalty type with points, an outcome type id and the subject uid it belongs to.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class CezaTuruRequest : BaseRequest
    {
        public string Ad { get; set; }

        public string Aciklama { get; set; }

        public int Puan { get; set; }

        public int CezaSonucuTuruId { get; set; }

        public string CezaKonusuUid { get; set; }

        /// <summary>
        /// Zero points are allowed: Puan = 0 passes and Puan = -1 fails. CezaKonusuUid must also
        /// pass the uid check.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen || StringHelper.IsEmpty(Ad) || 0 > Puan) 
                || StringHelper.IsNotUid(CezaKonusuUid);
        }
    }
}
