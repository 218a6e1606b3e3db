/*
 * Permission request granting a permission type and action, each by id and text, to a group, with
 * two checks of different strictness.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class YetkiRequest : BaseRequest
    {
        public string GrupUid { get; set; }
        public int YetkiTuruId { get; set; }
        public string YetkiTuru { get; set; }
        public int YetkiEylemiId { get; set; }
        public string YetkiEylemi { get; set; }

        public bool IsNotValid()
        {
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }

        public bool IsNotValidCheck()
        {
            // Checks only Guncelleyen, so unlike IsNotValid a request with a rejected Uid still
            // passes when Guncelleyen is at least 1.
            return (Guncelleyen < 1);
        }
    }
}
