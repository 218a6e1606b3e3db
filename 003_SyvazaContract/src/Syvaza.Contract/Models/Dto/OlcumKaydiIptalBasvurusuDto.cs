/*
 * Describes one IptalBasvurusu: its number and date, and four enumeration-backed ids (IptalNedeni,
 * IptalTuru, IptalStatusu, OlcumTuru), each with a read-only display name. It also carries the
 * Laboratuvar, KayitNumarasi and OlcumIptalDosyasi references, the IlMudurlugu, and both the new
 * and the old measurement dates.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;
    using System;

    #endregion Using Directives

    public class OlcumKaydiIptalBasvurusuDto : BaseDto
    {
        #region Properties

        public string BasvuruNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        /// <summary>
        /// Each derived name returns String.Empty for ids of zero or below, so the default 0 reads
        /// as empty.
        /// </summary>
        public int IptalNedeniId { get; set; }
        public string IptalNedeni => IptalNedeniId > 0 ? Enumeration.FromValue<IptalNedeni>(IptalNedeniId).DisplayName : string.Empty;
        public int IptalTuruId { get; set; }
        public string IptalTuru => IptalTuruId > 0 ? Enumeration.FromValue<IptalTuru>(IptalTuruId).DisplayName : string.Empty;
        public int IptalStatusuId { get; set; }
        public string IptalStatusu => IptalStatusuId > 0 ? Enumeration.FromValue<IptalStatusu>(IptalStatusuId).DisplayName : string.Empty;
        public int OlcumTuruId { get; set; }
        public string OlcumTuru => OlcumTuruId > 0 ? Enumeration.FromValue<OlcumTuru>(OlcumTuruId).DisplayName : string.Empty;
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string KayitNumarasiUid { get; set; }
        public string KayitNumarasi { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        public string OlcumIptalDosyasiUid { get; set; }
        public string OlcumIptalDosyasiAdi { get; set; }
        /// <summary>
        /// The new dates are nullable and may be absent, while EskiOlcumBaslangicTarihi is not, so
        /// an unset value there reads as DateTime.MinValue. Of the old pair, only
        /// EskiOlcumBitisTarihi can be null.
        /// </summary>
        public DateTime? OlcumBaslangicTarihi { get; set; }
        public DateTime? OlcumBitisTarihi { get; set; }
        public DateTime EskiOlcumBaslangicTarihi { get; set; }
        public DateTime? EskiOlcumBitisTarihi { get; set; }

        #endregion Properties
    }
}
