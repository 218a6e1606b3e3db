/*
 * Extends NumuneDto with the fields for one Numune: its Mevzuat and Tablo, where and how it was
 * taken, descriptive text fields, a default Metot and two child collections. It nests
 * TabloParametresiDto rows, each of which owns LabTabloParametresiDto rows, and it also holds
 * NumuneYerindeBakilanParametreDto rows. NumuneAlinmaSekliId and TabloLimitBirimiId have read-only
 * display names. Everything else is settable data without checks.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;
    using System.Collections.Generic;

    #endregion Using Directives

    public class NumuneBilgisiDto : NumuneDto
    {
        #region Public Constructors 
        /// <summary>
        /// Both lists start empty so callers can add rows at once; the public setters still allow
        /// replacing them, including with null.
        /// </summary>
        public NumuneBilgisiDto()
        {
            TabloyaBagliParametreler = new List<TabloParametresiDto>();
            YerindeBakilanParametreleri = new List<NumuneYerindeBakilanParametreDto>();
        }

        #endregion Public Constructors

        #region Properties

        public string NumuneUid { get; set; }
        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string TabloUid { get; set; }
        public string Tablo { get; set; }
        public string AlindigiYer { get; set; }
        public string AlindigiNokta { get; set; }
        /// <summary>
        /// Enlem and Boylam are strings, so no coordinate parsing or range check happens here.
        /// </summary>
        public string Enlem { get; set; }
        public string Boylam { get; set; }
        public int NumuneAlinmaSekliId { get; set; }
        public string NumuneAlinmaSekli => NumuneAlinmaSekliId > 0 ? Enumeration.FromValue<NumuneAlinmaSekli>(NumuneAlinmaSekliId).DisplayName : string.Empty;
        /// <summary>
        /// No code links YerindeBakilanParametrelerMi to whether YerindeBakilanParametreleri has
        /// entries; a caller must keep the flag and the list consistent.
        /// </summary>
        public bool YerindeBakilanParametrelerMi { get; set; }
        public string NumuneninMensei { get; set; }
        public string NumuneninKullanimAmaci { get; set; }
        public string GTIPNumarasi { get; set; }
        public string GemiAdi { get; set; }
        public string MuhurNumarasi { get; set; }
        public string NumuneninTemsilEttigiMiktar { get; set; }
        public string BirimKomur { get; set; }
        public string Ebat { get; set; }
        public string NumuneninMiktariveKabulDurumu { get; set; }
        public string MusteriAdi { get; set; }
        public int DigerParametreId { get; set; }
        public string DigerParametreUid { get; set; }
        public string DigerParametre { get; set; }
        public int TabloLimitBirimiId { get; set; }
        public string TabloLimitBirimi => TabloLimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(TabloLimitBirimiId).DisplayName : string.Empty;
        public int LaboratuvarVarsayilanMetoduId { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
        public string NumuneAlmaStandarti { get; set; }
        public string EmisyonSistemiKayitNo { get; set; }
        public List<TabloParametresiDto> TabloyaBagliParametreler { get; set; }
        public List<NumuneYerindeBakilanParametreDto> YerindeBakilanParametreleri { get; set; }

        #endregion Properties
    }
}
