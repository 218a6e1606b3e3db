/*
 * Request assigning a title, by UnvanId and its text, to a person within an application's
 * proficiency record.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string PersonelUid { get; set; }
        public int UnvanId { get; set; }
        public string Unvan { get; set; }

        public bool IsNotValid()
        {
            // Validates only the inherited Uid and Guncelleyen; BasvuruUid, PersonelUid and
            // UnvanId are not checked.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
