/*
 * Links a personnel uid to an application uid with one task, given as an int GorevId and its
 * display text Gorev; the task has no uid.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class BasvuruLaboratuvarPersoneliGoreviDto : BaseDto
    {
        public string BasvuruUid { get; set; }

        public string PersonelUid { get; set; }

        public int GorevId { get; set; }

        public string Gorev { get; set; }
    }
}
