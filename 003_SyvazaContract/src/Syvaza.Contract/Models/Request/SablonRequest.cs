/*
 * Template request with a name and a file path.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class SablonRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string DosyaYolu { get; set; }

        public bool IsNotValid()
        {
            // Fails when Uid is rejected, when Ad is empty according to StringHelper.IsEmpty, or
            // when Guncelleyen is below 1; any one of these is enough.
            return ((Core.Helpers.StringHelper.IsNotUid(Uid) || Core.Helpers.StringHelper.IsEmpty(Ad)) || Guncelleyen < 1);
        }
    }
}
