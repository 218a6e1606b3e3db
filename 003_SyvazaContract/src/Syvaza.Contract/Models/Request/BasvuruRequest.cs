/*
 * Holds the common fields of an application: numbers, date, status, facility, province and DYS
 * draft and result ids. Several more specific application requests extend it and inherit
 * IsNotValid.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruRequest: BaseRequest
    {
        public string BelgeNumarasi { get; set; }
        public string BasvuruNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        public string Aciklama { get; set; }
        public string Ad { get; set; }
        public int StatuId { get; set; }
        public long TesisId { get; set; }
        public int? DYSTaslakId { get; set; }
        public int? DYSSonucId { get; set; }
        public string DYSSonuc { get; set; }
        /// <summary>
        /// Declared as decimal; BasvuruYeterlikAdresBilgisiRequest hides it with an int property of
        /// the same name.
        /// </summary>
        public decimal IlId { get; set; }

        /// <summary>
        /// Checks only the inherited Uid and Guncelleyen, so Guncelleyen = 0 makes the request
        /// invalid even when every application field is filled.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
