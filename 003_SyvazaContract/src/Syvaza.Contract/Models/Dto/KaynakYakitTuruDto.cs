/*
 * Links a Kaynak, by Uid and label, to a YakitTuruId. Its read-only YakitTuru name is the
 * enumeration's DisplayName when the id is above zero and an empty string otherwise.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Contract.Enumerations;
    using Syvaza.Core.Enumerations;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class KaynakYakitTuruDto : BaseDto
    {
        #region Properties

        public string Kaynak { get; set; }
        public string KaynakUid { get; set; }
        public int YakitTuruId { get; set; }
        public string YakitTuru => YakitTuruId > 0 ? Enumeration.FromValue<YakitTuru>(YakitTuruId).DisplayName : string.Empty;

        #endregion Properties
    }
}
