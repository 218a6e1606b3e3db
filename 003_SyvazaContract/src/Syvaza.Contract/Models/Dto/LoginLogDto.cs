/*
 * Login record holding Browser, Ip and Url as unparsed strings on top of BaseDto.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LoginLogDto : BaseDto
    {
        #region Properties

        public string Browser { get; set; }
        public string Ip { get; set; }
        public string Url { get; set; }

        #endregion Properties
    }
}
