/*
 * Request body derived from BaseRequest holding text fields, ids with their text twins and
 * optional document dates. Validation is split across two methods, each checking a different
 * field.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public string BasvuruNumarasi { get; set; }
        public int LaboratuvarTuruId { get; set; }
        public string LaboratuvarTuru { get; set; }
        public int AkreditasyonBelgeStatusuId { get; set; }
        public string AkreditasyonBelgeStatusu { get; set; }
        public int SonAkreditasyonIslemiId { get; set; }
        public string SonAkreditasyonIslemi { get; set; }
        public string AkreditasyonBelgeLinki { get; set; }
        public DateTime? BelgeBaslangicTarihi { get; set; }
        public DateTime? BelgeBitisTarihi { get; set; }
        public string DosyaSorumlusuUid { get; set; }

        public string AkreditasyonNumarasi { get; set; }

        /// <summary>
        /// TesisId is a long, wider than the int ids elsewhere in this request.
        /// </summary>
        public long TesisId { get; set; }

        /// <summary>
        /// Checks only Uid. The Guncelleyen check lives in IsNotCurrentLabValid, so a caller that
        /// needs both must call both.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid);
        }

        /// <summary>
        /// True when Guncelleyen is 0 or negative; nothing else is inspected.
        /// </summary>
        public bool IsNotCurrentLabValid()
        {
            return Guncelleyen < 1;
        }
    }
}
