/*
 * Export row for one laboratory device. KullanimBitis is nullable and KullanimBaslangic is not, so
 * an open-ended usage period exports with a null end date.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarCihaziExportDto
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public string Laboratuvar { get; set; }
        public bool Aktif { get; set; }
        public System.DateTime KullanimBaslangic { get; set; }
        public System.DateTime? KullanimBitis { get; set; }
    }
}
