/*
 * Records one title (UnvanId plus display text Unvan, with no uid) for a personnel uid within a
 * laboratory. The row has its own int Id.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarPersoneliUnvaniDto : BaseDto
    {
        public int Id { get; set; }

        public string LaboratuvarUid { get; set; }

        public string Laboratuvar { get; set; }

        public string PersonelUid { get; set; }

        public int UnvanId { get; set; }

        public string Unvan { get; set; }
    }
}
