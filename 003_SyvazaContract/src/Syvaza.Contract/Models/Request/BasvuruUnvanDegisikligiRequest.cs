/*
 * Extends the application request with the file, laboratory and document references for a title
 * change. Validation is the inherited BasvuruRequest.IsNotValid, which checks none of these.
 */
namespace Syvaza.Contract.Models.Request
{
    public class BasvuruUnvanDegisikligiRequest : BasvuruRequest
    {
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string Unvan { get; set; }
        public string TicaretSicilGazetesiUid { get; set; }
        public string IsyeriAcmaVeCalismaRuhsatiUid { get; set; }
        public string AkreditasyonBelgesiUid { get; set; }
    }
}
