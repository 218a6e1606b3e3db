/*
 * Export row for one laboratory cooperation entry, with type, YurtDisiLaboratuvarAdi and
 * YurtDisiKpm as text, and a free-text Aciklama. Both dates are non-nullable.
 */
using System;

namespace Syvaza.Contract.Models.Dto
{
    public class LaboratuvarIsbirligiParametresiExportDto
    {
        public string Laboratuvar { get; set; }
        public string IsbirligiTipi { get; set; }
        public string YurtDisiLaboratuvarAdi { get; set; }
        public System.DateTime BaslangicTarihi { get; set; }
        public System.DateTime BitisTarihi { get; set; }
        public string YurtDisiKpm { get; set; }
        public string Aciklama { get; set; }
    }
}
