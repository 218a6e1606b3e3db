/*
 * Application request that suspends a certificate, adding a reason id, an optional start and end
 * for the suspension, and the SuresizMi flag to the BasvuruRequest base.
 */
using System;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruBelgeAskiRequest : BasvuruRequest
    {
        public string DosyaSorumlusuUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public int BelgeAskiNedeniId { get; set; }
        public string DenetimNumarasiUid { get; set; }
        /// <summary>
        /// Both dates are nullable, so either may be absent; nothing in this class ties them to
        /// SuresizMi.
        /// </summary>
        public DateTime? IslemBaslangicTarihi { get; set; }
        public DateTime? IslemBitisTarihi { get; set; }
        public bool SuresizMi { get; set; }
    }
}
