/*
 * Declares CezaKonusuDto, which adds no members to BaseDto.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class CezaKonusuDto : BaseDto
    {
    }
}
