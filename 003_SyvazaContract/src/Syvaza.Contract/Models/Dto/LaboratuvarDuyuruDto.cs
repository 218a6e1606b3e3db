using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarDuyuruDto : BaseDto
    {
        /// <summary>
        /// Id is int here, while BasvuruBelgeParametresiDto.Id is long.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Laboratuvar duyurusu
        /// </summary>
        public string Duyuru { get; set; }
        /// <summary>
        /// Duyurunun içinde yer alan isteğe bağlı link
        /// </summary>
        public string Link { get; set; }
    }
}
