/*
 * Flat export row of strings, two flags and four dates, with no base class and no computed
 * members.
 */
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class DenetimExportDto
    {
        public string DenetimNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string LaboratuvarIli { get; set; }
        /// <summary>
        /// YerindeIncelemeMi and Koordinator are plain bools, so an unset value reads as false.
        /// </summary>
        public bool YerindeIncelemeMi { get; set; }
        public string IncelemeNedeni { get; set; }
        public string DenetimNedeni { get; set; }
        public string IncelemeDenetimStatusu { get; set; }
        /// <summary>
        /// All four dates are non-nullable, so an unset one shows up as DateTime.MinValue rather
        /// than as empty.
        /// </summary>
        public DateTime HedeflenenBaslangicTarihi { get; set; }
        public DateTime HedeflenenBitisTarihi { get; set; }
        public DateTime DenetimBaslangicTarihi { get; set; }
        public DateTime DenetimBitisTarihi { get; set; }
        public string DenetimSubesi { get; set; }
        public string KomisyonUyesi { get; set; }
        public bool Koordinator { get; set; }
        public string Il { get; set; }
    }
}
