/*
 * Request body derived from BaseRequest. It carries device fields and an optional end date, and
 * one validation method decides whether to reject it.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarCihaziRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        /// <summary>
        /// Nullable, so an end date may be absent, unlike KullanimBaslangic.
        /// </summary>
        public DateTime? KullanimBitis { get; set; }
        public string LaboratuvarUid { get; set; }
        public bool IrtibatKisisiMi { get; set; }

        
        /// <summary>
        /// Returns true, meaning reject, in three cases: StringHelper.IsNotUid flags Uid,
        /// Guncelleyen is 0 or negative, or StringHelper.IsEmpty flags Ad. The other fields are not
        /// checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1 || StringHelper.IsEmpty(Ad);
        }
    }
}
