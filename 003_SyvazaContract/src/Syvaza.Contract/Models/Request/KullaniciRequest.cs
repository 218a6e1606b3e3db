/*
 * Carries a user's profile, identity and organisation data. It offers two checks, one keyed by the
 * inherited Uid and one by the numeric Id declared here.
 */
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;


namespace Syvaza.Contract.Models.Request
{
    public class KullaniciRequest : BaseRequest
    {

        public int Id { get; set; }

        public string Ad { get; set; }

        public string Soyad { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string Departman { get; set; }

        public string Unvan { get; set; }

        public string Aciklama { get; set; }

        public string ActiveDirectoryId { get; set; }



        public decimal FBSKullaniciId { get; set; }

        public string KullaniciAdi { get; set; }

        public string TCNO { get; set; }

        public decimal KullaniciTeskilatId { get; set; }

        public long TesisId { get; set; }

        /// <summary>
        /// Nullable, unlike TesisId, so it may be absent.
        /// </summary>
        public long? IlId { get; set; }


        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

        /// <summary>
        /// Id-based check: Id = 0 fails and Id = 1 passes, and Guncelleyen must still be positive;
        /// Uid is ignored.
        /// </summary>
        public bool IsNotValidToId()
        {
            return 1 > Id || 0 >= Guncelleyen;
        }
    }
}
