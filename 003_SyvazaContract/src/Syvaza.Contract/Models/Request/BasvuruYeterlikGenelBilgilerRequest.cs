/*
 * Adds laboratory name, accreditation number, link and status, laboratory type and file owner to
 * an application request. Validation is inherited from BasvuruRequest.
 */
namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikGenelBilgilerRequest : BasvuruRequest
    {
        public string LaboratuvarAdi { get; set; }
        public string AkreditasyonNumarasi { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public string DosyaSorumlusu { get; set; }
    }
}
