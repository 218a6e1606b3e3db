/*
 * Carries a file attached to an inspection finding: name, description, finding uid and storage
 * path.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class DenetimBulgusuDosyasiRequest : BaseRequest
    {
        public string Ad { get; set; }

        public string Aciklama { get; set; }

        public string DenetimBulgusuUid { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// DenetimBulgusuUid is tested only with IsEmpty, not the uid check, and Path is not
        /// tested.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen || StringHelper.IsEmpty(Ad)) || StringHelper.IsEmpty(DenetimBulgusuUid);
        }
    }
}
