/*
 * Adds one int, ParametreGrubuId, to BaseDto; it reads 0 when unset.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class MetotDto : BaseDto
    {
        #region Properties

        public int ParametreGrubuId { get; set; }

        #endregion Properties
    }
}
