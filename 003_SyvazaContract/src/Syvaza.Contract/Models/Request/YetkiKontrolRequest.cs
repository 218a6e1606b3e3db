/*
 * Carries an authorization type and action for a permission check.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class YetkiKontrolRequest : BaseRequest
    {

        public YetkiTuru YetkiTuru { get; set; }
        public YetkiEylemi YetkiEylemi { get; set; }

        /// <summary>
        /// Invalid when either value is null or Guncelleyen ≤ 0; unlike the other requests, Uid is
        /// not checked.
        /// </summary>
        public bool IsNotValid()
        {
            return null == YetkiTuru || null == YetkiEylemi || 0 >= Guncelleyen;
        }
    }
}
