/*
 * Carries one noise or vibration measurement of an emission record: period, value, sequence, unit,
 * source and measurement type, most as id and text pairs.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class GurultuTitresimOlcumBilgisiRequest :BaseRequest
    {
        public string EmisyonUid { get; set; }
        /// <summary>
        /// Both dates are nullable, so either may be left null, and no order between them is
        /// enforced.
        /// </summary>
        public DateTime? OlcumBaslangicTarihi { get; set; }
        public DateTime? OlcumBitisTarihi { get; set; }
        /// <summary>
        /// The value is a string and is not parsed here.
        /// </summary>
        public string OlcumDegeri { get; set; }
        public int OlcumSirasiId { get; set; }
        public string OlcumSirasi { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public int KaynakId { get; set; }
        public string KaynakUid { get; set; }
        public string KaynakAdi { get; set; }
        public int OlcumTuruId { get; set; }
        public string OlcumTuru { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen are checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
