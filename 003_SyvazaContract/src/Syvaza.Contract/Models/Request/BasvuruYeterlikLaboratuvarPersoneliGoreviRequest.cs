/*
 * Request assigning a duty, by GorevId and its text, to a person within an application's
 * proficiency record.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarPersoneliGoreviRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string PersonelUid { get; set; }
        public int GorevId { get; set; }
        public string Gorev { get; set; }

        public bool IsNotValid()
        {
            // Validates only the inherited Uid and Guncelleyen; BasvuruUid and PersonelUid are not
            // checked.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
