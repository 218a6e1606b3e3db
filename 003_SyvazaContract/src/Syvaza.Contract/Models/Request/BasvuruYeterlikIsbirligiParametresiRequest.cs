/*
 * Describes a cooperation entry of a proficiency application: period, cooperation type, foreign
 * laboratory details, the scope, parameter and method it covers, and linked laboratory entries.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;
using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikIsbirligiParametresiRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        /// <summary>
        /// Non-nullable dates default to DateTime.MinValue when not supplied. Nothing here requires
        /// BaslangicTarihi to come before BitisTarihi.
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
        public string Aciklama { get; set; }

        public List<string> LaboratuvarMKPMleri { get; set; }

        /// <summary>
        /// Checks only Uid and Guncelleyen; the period, type and linked uids are not examined.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
