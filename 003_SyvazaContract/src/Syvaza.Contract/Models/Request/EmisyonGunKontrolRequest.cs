/*
 * Request carrying an emission or immission identifier, the personnel, device and laboratory
 * involved, a measurement start and end, and a Tarih to check. It declares no IsNotValid, so this
 * class checks none of its fields.
 */
using System;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonGunKontrolRequest : BaseRequest
    {
        public string EmisyonUid { get; set; }
        public string ImisyonUid { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarCihaziUid { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a value that is never set stays DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public DateTime Tarih { get; set; }
        public string LaboratuvarUid { get; set; }
    }
}
