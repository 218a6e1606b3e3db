/*
 * Plain property holder derived from BaseDto. It pairs uid and name values for related records
 * with an analysis date and several readings kept as strings. Its one computed member turns
 * LimitBirimiId into display text through the LimitBirimi enumeration.
 */
using System;
using Syvaza.Core.Models;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizLaboratuvarBelgeParametresiDto : BaseDto
    {
        public string AnalizLaboratuvarUid { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
        public int AnaliziYapanId { get; set; }
        public string AnaliziYapanUid { get; set; }
        public string AnaliziYapan { get; set; }
        public int LimitBirimiId { get; set; }
        /// <summary>
        /// An id of 0 or below returns an empty string and skips the enumeration. A positive id,
        /// for example 3, goes through Enumeration.FromValue and its DisplayName is returned. The
        /// value is recomputed on every read.
        /// </summary>
        public string LimitBirimi => LimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(LimitBirimiId).DisplayName : string.Empty;
        public string Deger { get; set; }
        public string Orjinal { get; set; }
        public string HavadaKuru { get; set; }
        public string Kuru { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string DosyaSorumlusu { get; set; }
        public DateTime AnalizTarihi { get; set; }
        //emisyonda kullanılan alanlar
        public string Bilgi2 { get; set; }
        public string Bilgi3 { get; set; }
        public string MetotAciklama { get; set; }
    }
}
