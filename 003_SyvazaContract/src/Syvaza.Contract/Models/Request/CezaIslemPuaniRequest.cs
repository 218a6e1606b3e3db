/*
 * Carries one penalty score line: type, points, the penalty application it belongs to by id and
 * uid, and the penalty outcome type.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class CezaIslemPuaniRequest : BaseRequest
    {
        public string Tur { get; set; }
        public int Puan { get; set; }
        public string CezaBasvurusuUid { get; set; }
        public int CezaBasvurusuId { get; set; }
        public int CezaSonucuTuruId { get; set; }
        public string CezaSonucuTuru { get; set; }
        public string CezaSonucuTuruUid { get; set; }

        /// <summary>
        /// Neither Puan nor the linked ids are checked, so a negative Puan passes.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
