/*
 * Stores one measurement start and end for a laboratory on an emission record. The two dates are
 * independent, and no order between them is enforced here.
 */
using Syvaza.Core.Models;
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class EmisyonTarihDto : BaseDto
    {
        public string EmisyonUid { get; set; }

        public DateTime OlcumBaslangicTarihi { get; set; }

        public DateTime OlcumBitisTarihi { get; set; }

        public string LaboratuvarUid { get; set; }
    }
}
