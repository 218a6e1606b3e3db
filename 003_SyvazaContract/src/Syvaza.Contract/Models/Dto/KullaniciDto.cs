/*
 * User data carrier with contact text, a directory id string, a user name and numeric ids.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class KullaniciDto : BaseDto
    {
        #region Properties

        public string Soyad { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string Departman { get; set; }
        public string Unvan { get; set; }
        public string ActiveDirectoryId { get; set; }
        /// <summary>
        /// This and KullaniciTeskilatId are decimal, not int, and read as 0 when unset.
        /// </summary>
        public decimal FBSKullaniciId { get; set; }
        public string KullaniciAdi { get; set; }
        public decimal KullaniciTeskilatId { get; set; }
        public long TesisId { get; set; }

        #endregion Properties
    }
}
