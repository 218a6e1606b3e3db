/*
 * Application request that suspends scope under a regulation, giving the reason, optional start
 * and end dates, the SuresizMi flag and the certificate parameters to drop.
 */
using System;
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruKapsamAskiRequest : BasvuruRequest
    {
        public string LaboratuvarUid { get; set; }
        public string MevzuatUid { get; set; }
        public int KapsamAskiNedeniId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string DenetimNumarasiUid { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public DateTime? IslemBaslangicTarihi { get; set; }
        public DateTime? IslemBitisTarihi { get; set; }
        public bool SuresizMi { get; set; }
        public List<BasvuruCikarilacakBelgeParametresiDto> CikarilacakBelgeParametreleri { get; set; }

        public BasvuruKapsamAskiRequest()
        {
            // Starts as an empty list, so callers can add parameters to remove without first
            // creating it.
            CikarilacakBelgeParametreleri = new List<BasvuruCikarilacakBelgeParametresiDto>();
        }
    }
}
