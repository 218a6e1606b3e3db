/*
 * Builds login-log requests for tests and checks a response DTO against the request.
 * GetLoginLogRequest gives a fresh dashless Guid as Uid, fixed Ip, Browser and Url values, and
 * Aktif true.
 */
namespace Syvaza.Test.Helpers
{
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Core.Helpers;
    using NUnit.Framework;

    public static class LoginLogHelper
    {
        #region LoginLog

        public static LoginLogRequest GetLoginLogRequest()
        {
            var request = new LoginLogRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,

                Ip = "1.1.1.1",
                Browser = "Mozilla", 
                Url = "VisitedUrl", 

                Aktif = true
            };

            return request;
        }

        /// <summary>
        /// Only Guncelleyen is set; Uid and every other field keep their defaults.
        /// </summary>
        public static LoginLogRequest GetLoginLoglarRequest()
        {
            var request = new LoginLogRequest
            {
                Guncelleyen = 1
            };
            return request;
        }

        /// <summary>
        /// Checking Item for null first makes a missing item fail as an assertion rather than a
        /// null reference. Every field from GetLoginLogRequest except Guncelleyen is then compared
        /// one by one.
        /// </summary>
        public static void AssertLoginLogDto(LoginLogResponse response, LoginLogRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.LoginLogDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Ip, response.Item.Ip);
            Assert.AreEqual(request.Browser, response.Item.Browser);
            Assert.AreEqual(request.Url, response.Item.Url);
        }

        #endregion
    }
}
