/*
 * Request body derived from BaseRequest. It holds a date range, a type id with its text, uid
 * selections and a list of uids.
 */
using System;
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarDetayAdim5Request : BaseRequest
    {
        public string BasvuruUid { get; set; }
        /// <summary>
        /// Both dates are non-nullable. No check here keeps BitisTarihi after BaslangicTarihi.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int IsbirligiTipiId { get; set; }
        public string IsbirligiTipi { get; set; }
        public string YurtDisiLaboratuvarAdi { get; set; }
        public string YurtDisiKpm { get; set; }
        public string LaboratuvarUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public string MetotUid { get; set; }
        public string IsbirligiLaboratuvarUid { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// With no constructor, this list stays null unless it is set.
        /// </summary>
        public List<string> LaboratuvarMKPMleri { get; set; }

        /// <summary>
        /// Same check as the other step requests: only Uid and Guncelleyen (at least 1) are
        /// inspected.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || Guncelleyen < 1;
        }
    }
}
