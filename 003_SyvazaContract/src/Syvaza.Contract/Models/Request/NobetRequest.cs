/*
 * Request body derived from BaseRequest with a user uid, a description and a date range.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class NobetRequest : BaseRequest
    {
        public string KullaniciUid { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Neither date is checked. An end before the start, or unset DateTime.MinValue values,
        /// both pass IsNotValid.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }

        
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
