/*
 * Flat row with no base class, carrying the headline fields of AnalizOlcumDto. Values that the DTO
 * computes from enumeration ids are already stored here as plain strings, and there are no uids or
 * child rows.
 */
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizOlcumExportDto
    {
        public int Id { get; set; }

        public string Numara { get; set; }

        public DateTime AnalizTarihi { get; set; }

        public string LaboratuvarRaporNumarasi { get; set; }

        public bool Revize { get; set; }

        /// <summary>
        /// Holds the text itself rather than an id, so it is filled in when the row is built.
        /// </summary>
        public string AnalizStatusu { get; set; }

        public string AnalizAmaci { get; set; }

        public string RaporSonucu { get; set; }

        public string Enlem { get; set; }
        
        public string Boylam { get; set; }

        public string Mevzuat { get; set; }

        public string Kapsam { get; set; }

        public string Laboratuvar { get; set; }

        public string OlcumYapilacakTesis { get; set; }
        
        public string OlcumYapilacakTesisAdresi { get; set; }
    }
}
