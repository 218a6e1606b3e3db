/*
 * Flat row for exporting a GurultuTitresim record. It holds dates, a registration number, firm,
 * facility and laboratory columns, all already resolved to text. It does not derive from BaseDto
 * and has no logic, so whatever builds the export fills every column.
 */
using Syvaza.Contract.Enumerations;
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class GurultuTitresimExportDto
    {
        /// <summary>
        /// All three DateTime columns are non-nullable, so an unset value appears as
        /// DateTime.MinValue rather than blank.
        /// </summary>
        public System.DateTime OlcumBaslangicTarihi { get; set; }
        public System.DateTime OlcumBitisTarihi { get; set; }
        public string KayitNumarasi { get; set; }
        public System.DateTime KayitOlusturmaTarihi { get; set; }
        public string FirmaAdi { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public string FirmaAdresBilgileri { get; set; }
        public string TesisSorumlusuKimlikBilgisi { get; set; }
        public string Laboratuvar { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumTuru { get; set; }
        public string EmisyonStatusu { get; set; }
        public string OlcumKapsami { get; set; }
        public string OlcumNedeni { get; set; }
        public string IlMudurlugu { get; set; }
    }
}
