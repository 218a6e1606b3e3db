/*
 * Links one Grup to one Rol, each carried as a Uid string alongside its display name.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GrupRolleriDto : BaseDto
    {
        #region Properties

        public string GrupUid { get; set; }
        public string Grup { get; set; }
        public string RolUid { get; set; }
        public string Rol { get; set; }

        #endregion Properties
    }
}
