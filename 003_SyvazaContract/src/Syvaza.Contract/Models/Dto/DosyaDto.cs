/*
 * Holds a file reference as two settable strings, DosyaYolu and Tur, on top of BaseDto, with no
 * checks on either.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DosyaDto : BaseDto
    {
        #region Properties

        public string DosyaYolu { get; set; }
        public string Tur { get; set; }

        #endregion Properties
    }
}
