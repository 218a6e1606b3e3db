/*
 * Carries one isbirligi parametresi row of a basvuru: a validity period, the IsbirligiTipi id and
 * name, and Uid and display pairs for laboratuvar, kapsam, parametre and metot, with separate text
 * fields for a YurtDisi laboratuvar.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class BasvuruIsbirligiParametresiDto : BaseDto
    {
        #region Properties

        /// <summary>
        /// Both dates are non-nullable, so an unset one reads DateTime.MinValue, and nothing in
        /// this type keeps BitisTarihi after BaslangicTarihi.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int IsbirligiTipiId { get; set; }
        public string IsbirligiTipi { get; set; }
        public string LaboratuvarUid { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string Laboratuvar { get; set; }
        public string YurtDisiLaboratuvarAdi { get; set; }
        public string YurtDisiKpm { get; set; }
        public string MetotAciklama { get; set; }

        #endregion Properties
    }
}
