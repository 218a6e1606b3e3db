/*
 * Carries one dosya entry of a basvuru: the display name Dosya, its DosyaUid, an int DosyaTuruId
 * and an OlusturmaTarihi timestamp.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class BasvuruLaboratuvarDosyasiDto : BaseDto
    {
        #region Properties

        public string Dosya { get; set; }
        public string DosyaUid { get; set; }
        public int DosyaTuruId { get; set; }
        public DateTime OlusturmaTarihi { get; set; }

        #endregion Properties
    }
}
