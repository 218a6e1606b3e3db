/*
 * Parameter data carrier whose OlcumSuresi and LaboratuvarRDegeri are nullable, so null marks an
 * unset value distinct from 0, plus a default method name/Uid pair.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ParametreDto : BaseDto
    {
        #region Properties

        public int? OlcumSuresi { get; set; }
        public string LaboratuvarVarsayilanMetoduUid { get; set; }
        public string LaboratuvarVarsayilanMetodu { get; set; }
        public decimal? LaboratuvarRDegeri { get; set; }
        public string MetotAciklama { get; set; }

        #endregion Properties
    }
}
