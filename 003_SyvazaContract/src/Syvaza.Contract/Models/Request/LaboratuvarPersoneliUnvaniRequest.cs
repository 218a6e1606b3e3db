/*
 * Request assigning a title, by UnvanId and its text, to a named person in a laboratory.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarPersoneliUnvaniRequest : BaseRequest
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string PersonelUid { get; set; }
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public int UnvanId { get; set; }
        public string Unvan { get; set; }

        public bool IsNotValid()
        {
            // Differs from its siblings: it requires a non-empty Ad as judged by
            // StringHelper.IsEmpty and ignores Guncelleyen, so a Guncelleyen of 0 passes.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Core.Helpers.StringHelper.IsEmpty(Ad));
        }
    }
}
