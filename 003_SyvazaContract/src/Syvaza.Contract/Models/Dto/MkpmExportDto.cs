/*
 * Export row with four text columns, a description and two flags that read false when unset.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class MkpmExportDto
    {
        public string Mevzuat { get; set; }
        public string Kapsam { get; set; }
        public string Parametre { get; set; }
        public string Metot { get; set; }
        public string MetotAciklama { get; set; }
        public bool OnIslemli { get; set; }
        public bool Aktif { get; set; }
    }
}
