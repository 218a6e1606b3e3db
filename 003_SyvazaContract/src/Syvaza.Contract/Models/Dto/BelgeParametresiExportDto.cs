/*
 * Flat export row of text columns plus one integer.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class BelgeParametresiExportDto
    {
        public string Mevzuat { get; set; }
        public string Kapsam { get; set; }
        public string Parametre { get; set; }
        public string Metot { get; set; }
        public string MetotNumarasi { get; set; }
        /// <summary>
        /// Unlike the text columns around it, LimitBirimi stays as a raw integer id rather than
        /// display text.
        /// </summary>
        public int LimitBirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
    }
}
