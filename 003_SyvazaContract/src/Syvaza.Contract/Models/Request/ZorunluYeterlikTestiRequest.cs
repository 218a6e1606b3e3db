/*
 * Carries a proficiency test: number, date, laboratory, file name and path, and status id and
 * text.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class ZorunluYeterlikTestiRequest : BaseRequest
    {
        public string YeterlikTestiNumarasi { get; set; }
        public DateTime YeterlikTestiTarihi { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Dosya { get; set; }
        public string DosyaYolu { get; set; }
        public int StatuId { get; set; }
        public string Statu { get; set; }


        /// <summary>
        /// Only Uid and Guncelleyen are checked; the test date and laboratory are not.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
