/*
 * Base request fields with two checks of different strictness.
 */
using Syvaza.Core.Helpers;

namespace Syvaza.Core.Models
{
    public class BaseRequest
    {
        public string Uid { get; set; }
        public int Guncelleyen { get; set; }
        public bool Aktif { get; set; }

        /// <summary>
        /// Checks only Guncelleyen, e.g. 0 or negative gives true.
        /// </summary>
        public bool IsBaseNotValid()
        {
            return Guncelleyen < 1;
        }

        /// <summary>
        /// Also rejects a Uid that is null or not 32 uppercase hex characters.
        /// </summary>
        public bool IsBaseNotValidToManipulate()
        {
            return Uid.IsNotUid() || Guncelleyen < 1;
        }
    }
}
