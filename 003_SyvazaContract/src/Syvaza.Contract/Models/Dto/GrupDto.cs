/*
 * Group record that can name a parent group by the UstGrupUid/UstGrupAdi pair, with an IsSystem
 * flag.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GrupDto : BaseDto
    {
        #region Properties

        public string UstGrupUid { get; set; }
        public string UstGrupAdi { get; set; }
        public bool IsSystem { get; set; }

        #endregion Properties
    }
}
