/*
 * Links a uid pair to one title, which is held both as the integer UnvanId and as the text Unvan.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class BasvuruLaboratuvarPersoneliUnvaniDto : BaseDto
    {
        public string BasvuruUid { get; set; }
        public string PersonelUid { get; set; }
        public int UnvanId { get; set; }
        public string Unvan { get; set; }
    }
}
