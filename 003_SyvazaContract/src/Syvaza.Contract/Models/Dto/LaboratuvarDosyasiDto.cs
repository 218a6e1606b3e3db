/*
 * File entry of LaboratuvarDto.LaboratuvarDosyalari: an int type id, a file name/Uid pair and a
 * creation DateTime that reads DateTime.MinValue when unset.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LaboratuvarDosyasiDto : BaseDto
    {
        #region Properties

        public int DosyaTuruId { get; set; }
        public string Dosya { get; set; }
        public string DosyaUid { get; set; }
        public DateTime OlusturmaTarihi { get; set; }

        #endregion Properties
    }
}
