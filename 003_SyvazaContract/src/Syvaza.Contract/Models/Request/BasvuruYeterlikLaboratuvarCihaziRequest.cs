/*
 * Carries one laboratory device of an application: name, brand, serial number and usage period.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarCihaziRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string Ad { get; set; }
        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        /// <summary>
        /// Nullable, so an open-ended usage period is null. KullanimBaslangic instead defaults to
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? KullanimBitis { get; set; }

        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
