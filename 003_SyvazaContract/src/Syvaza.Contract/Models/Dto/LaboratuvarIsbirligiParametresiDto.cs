/*
 * An entry of LaboratuvarDto.IsbirligiParametreleri, linking LaboratuvarUid to a second laboratory
 * named by the IsbirligiLaboratuvar pair, with YurtDisiKpm and YurtDisiLaboratuvarAdi as plain
 * text. It repeats the Mevzuat, Kapsam, Parametre, Metot and MKPM pairs of
 * LaboratuvarBelgeParametresiDto, four of them also with an int id.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LaboratuvarIsbirligiParametresiDto : BaseDto
    {
        #region Properties

        /// <summary>
        /// Both period dates are non-nullable here, unlike the nullable validity dates of
        /// LaboratuvarBelgeParametresiDto, so an open end cannot be null.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string YurtDisiKpm { get; set; }
        public string YurtDisiLaboratuvarAdi { get; set; }
        public int IsbirligiTipiId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string Mevzuat { get; set; }
        public string MevzuatUid { get; set; }
        public int MevzuatId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }
        public string IsbirligiLaboratuvarUid { get; set; }
        public string IsbirligiLaboratuvar { get; set; }
        public string MetotAciklama { get; set; }
        public int KapsamId { get; set; }
        public int ParametreId { get; set; }
        public int MetotId { get; set; }
        public string BasvuruUid { get; set; }

        #endregion Properties
    }
}
