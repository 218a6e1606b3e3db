/*
 * Application request for certificate renewal, carrying the bank receipt and invoice form
 * identifiers alongside the laboratory and personnel ones, plus the MevcutHaliMi flag.
 */
namespace Syvaza.Contract.Models.Request
{
    public class BasvuruBelgeYenilemeRequest : BasvuruRequest
    {
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string BankaDekontuUid { get; set; }
        public string FaturaBilgiFormuUid { get; set; }
        public bool MevcutHaliMi { get; set; }
    }
}
