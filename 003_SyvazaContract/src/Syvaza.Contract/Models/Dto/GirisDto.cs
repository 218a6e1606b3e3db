/*
 * Carries an Email and a Password as plain settable strings, with no checks or formatting applied
 * here.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GirisDto : BaseDto
    {
        #region Public Properties

        public string Email { get; set; }
        public string Password { get; set; }

        #endregion Public Properties
    }
}
