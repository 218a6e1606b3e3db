/*
 * Flat export row of a laboratory's document parameter, with every reference already turned into
 * display text. LimitBirimi is a plain string here rather than derived from an id. Gorus is the
 * only non-string column.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarBelgeParametresiExportDto
    {
        public string Mevzuat { get; set; }
        public string Kapsam { get; set; }
        public string Parametre { get; set; }
        public string Metot { get; set; }
        public string MetotAciklama { get; set; }
        public string LimitBirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string Laboratuvar { get; set; }
        public bool Gorus { get; set; }
    }
}
