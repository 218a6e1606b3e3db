/*
 * Carries a messaging channel as four string properties on top of the shared BaseDto: the kind of
 * channel, the other party's uid, and the laboratory's uid and name.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class YazismaKanaliDto : Syvaza.Core.Models.BaseDto
    {
        public string YazismaTipi { get; set; }
        public string YazisilanUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarAdi { get; set; }
    }
}
