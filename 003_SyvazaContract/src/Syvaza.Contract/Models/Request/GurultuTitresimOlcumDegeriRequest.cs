/*
 * Request storing up to four measured values as strings, Deger1 through Deger4, for one parameter
 * at a noise-and-vibration location, together with a unit id and name.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class GurultuTitresimOlcumDegeriRequest : BaseRequest
    {
        public string GurultuTitresimUid { get; set; }
        public string OlcumYeriUid { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public string ParametreUid { get; set; }
        public string Deger1 { get; set; }
        public string Deger2 { get; set; }
        public string Deger3 { get; set; }
        public string Deger4 { get; set; }
        public string LaboratuvarUid { get; set; }

        public bool IsNotValid()
        {
            // Values are not parsed here, so non-numeric text in Deger1 to Deger4 passes
            // validation.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
