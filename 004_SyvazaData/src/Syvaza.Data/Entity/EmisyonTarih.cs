/*
 * Stores one measurement start and end pair for an EmisyonUid and LaboratuvarUid. Both dates hold
 * DateTime.MinValue until they are set.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    public class EmisyonTarih : BaseEntity
    {
        public string EmisyonUid { get; set; }
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public string LaboratuvarUid { get; set; }
    }
}
