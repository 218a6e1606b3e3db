/*
 * Request linking a file to an application's proficiency laboratory certificate, with BelgeTuru
 * given as an integer code.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarBelgesiRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public int BelgeTuru { get; set; }
        public string DosyaUid { get; set; }

        public bool IsNotValid()
        {
            // Unlike most requests here, it checks BasvuruUid instead of the inherited Uid, so Uid
            // is not inspected at all; Guncelleyen must still be at least 1.
            return (Core.Helpers.StringHelper.IsNotUid(BasvuruUid) || Guncelleyen < 1);
        }
    }
}
