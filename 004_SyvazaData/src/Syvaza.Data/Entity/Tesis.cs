/*
 * Facility record that holds registry numbers, contact strings, an address, a founding date, owner
 * and authorized-person fields, and province and district given both as numbers and as names.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Tesis : BaseEntity
    {
        /// <summary>
        /// The numeric keys here are decimal rather than the int used by the base Id, so mapping
        /// them to int ids needs an explicit conversion.
        /// </summary>
        public decimal TesisId { get; set; }
        public decimal Durum { get; set; }
        public string TobbNo { get; set; }
        public string SgkNo { get; set; }
        public string VergiNo { get; set; }
        public string VergiDairesi { get; set; }
        public string Web { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Non-nullable, so a facility with no founding date holds DateTime.MinValue.
        /// </summary>
        public DateTime KurulusTarihi { get; set; }
        public string Adresi { get; set; }
        public decimal SahipId { get; set; }
        /// <summary>
        /// Ilce and Il hold numeric codes, and IlceAdi and IlAdi below keep the matching names.
        /// </summary>
        public decimal Ilce { get; set; }
        public decimal Il { get; set; }
        public string YetkiliAdi { get; set; }
        public string YetkiliTC { get; set; }
        public string YetkiliSoyadi { get; set; }
        public decimal TesisYoneticiKullaniciId { get; set; }
        public decimal EntegreTesisSahipId { get; set; }
        public string IlAdi { get; set; }
        public string IlceAdi { get; set; }
    }
}
