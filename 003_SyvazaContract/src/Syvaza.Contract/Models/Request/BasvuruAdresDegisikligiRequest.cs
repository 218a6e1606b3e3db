/*
 * Application request for moving a laboratory to a new address, extending BasvuruRequest with
 * location, contact details and coordinates; it defines no validation of its own.
 */
using System;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruAdresDegisikligiRequest : BasvuruRequest
    {
        public string LaboratuvarUid { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public int IlId { get; set; }
        public int IlceId { get; set; }
        public string Adres { get; set; }
        public string Telefon { get; set; }
        public string Faks { get; set; }
        public string Eposta { get; set; }
        public string WebAdresi { get; set; }
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public string PostaKodu { get; set; }
        /// <summary>
        /// Nullable, so a request can leave out the planned moving date; null means no date was
        /// supplied.
        /// </summary>
        public DateTime? PlanlananTasinmaTarihi { get; set; }
    }
}
