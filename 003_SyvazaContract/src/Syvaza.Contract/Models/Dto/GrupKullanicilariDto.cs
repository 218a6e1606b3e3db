/*
 * Links one Grup to one Kullanici, each as a Uid string with its display name, plus an IsSystem
 * flag that defaults to false.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GrupKullanicilariDto : BaseDto
    {
        #region Properties

        public string GrupUid { get; set; }
        public string Grup { get; set; }
        public string KullaniciUid { get; set; }
        public string Kullanici { get; set; }
        public bool IsSystem { get; set; }

        #endregion Properties
    }
}
