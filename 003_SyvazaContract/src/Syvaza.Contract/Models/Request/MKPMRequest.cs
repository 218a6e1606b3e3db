/*
 * Request body derived from BaseRequest that combines uid and name pairs with paging, sort and
 * query settings.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class MKPMRequest : BaseRequest
    {
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string MetotAciklama { get; set; }
        public bool OnIslemli { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public bool IsAscending { get; set; }
        public string Query { get; set; }

        /// <summary>
        /// PageNumber 0 and PageSize 1000 apply when the caller sets neither. IsAscending keeps its
        /// default of false.
        /// </summary>
        public MKPMRequest()
        {
            PageNumber = 0;
            PageSize = 1000;
        }
        
        
        /// <summary>
        /// Only Guncelleyen is checked, not Uid, so the request is accepted with any Uid as long as
        /// Guncelleyen is at least 1.
        /// </summary>
        public bool IsNotValid()
        {
            return Guncelleyen < 1;
        }
    }
}
