/*
 * Request setting the measurement start and end dates of an emission for a laboratory.
 */
using System;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonTarihRequest : BaseRequest
    {
        public string EmisyonUid { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public string LaboratuvarUid { get; set; }

        public bool IsNotValid()
        {
            // No order between OlcumBaslangicTarihi and OlcumBitisTarihi is enforced; only Uid and
            // Guncelleyen are checked.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
