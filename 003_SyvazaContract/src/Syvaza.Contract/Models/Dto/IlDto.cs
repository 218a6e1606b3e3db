/*
 * Adds only an int Id to BaseDto.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class IlDto : BaseDto
    {
        #region Properties

        public int Id { get; set; }

        #endregion Properties
    }
}
