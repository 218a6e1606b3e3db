/*
 * Period record linking a user, by KullaniciAdi and KullaniciUid, to a start and end DateTime;
 * nothing here checks their order.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class NobetDto : BaseDto
    {
        #region Properties

        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string KullaniciAdi { get; set; }
        public string KullaniciUid { get; set; }

        #endregion Properties
    }
}
