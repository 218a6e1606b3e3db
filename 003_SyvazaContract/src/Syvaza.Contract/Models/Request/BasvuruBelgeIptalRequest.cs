/*
 * Application request to cancel a certificate, adding the cancellation reason id and the related
 * audit, laboratory and personnel identifiers to BasvuruRequest; it has no validation method.
 */
namespace Syvaza.Contract.Models.Request
{
    public class BasvuruBelgeIptalRequest : BasvuruRequest
    {
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public int BelgeIptalNedeniId { get; set; }
        public string DenetimNumarasiUid { get; set; }
    }
}
