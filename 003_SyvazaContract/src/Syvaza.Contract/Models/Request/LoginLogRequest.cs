/*
 * Request body derived from BaseRequest that carries an address, a browser and a url string.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LoginLogRequest : BaseRequest
    {
        public string Ip { get; set; }
        public string Browser { get; set; }
        public string Url { get; set; }

        
        /// <summary>
        /// True when Uid fails the uid check, Ip is flagged empty, or Guncelleyen is below 1.
        /// Browser and Url are optional.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || StringHelper.IsEmpty(Ip) || Guncelleyen < 1;
        }
    }
}
