/*
 * Holds one row that refers to a TabloParametresi by id and Uid. It carries its Kapsam and
 * Parametre as Uid and label, a LimitBirimiId shown through LimitBirimi, five Bilgi text slots,
 * and LaboratuvarVarsayilanMetodu as id, Uid and label.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LabTabloParametresiDto : BaseDto
    {
        #region Properties

        public int TabloParametresiId { get; set; }
        public string TabloParametresiUid { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi => LimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(LimitBirimiId).DisplayName : string.Empty;
        /// <summary>
        /// Bilgi1 to Bilgi5 match the five Bilgi fields of TabloParametresiDto by name, but nothing
        /// copies values between them.
        /// </summary>
        public string Bilgi1 { get; set; }
        public string Bilgi2 { get; set; }
        public string Bilgi3 { get; set; }
        public string Bilgi4 { get; set; }
        public string Bilgi5 { get; set; }
        public int LaboratuvarVarsayilanMetoduId { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
        
        #endregion Properties
    }
}
