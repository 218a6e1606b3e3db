/*
 * Property holder derived from BaseDto with a record number, date and laboratory uid and name,
 * plus one computed status text.
 */
using System;
using Syvaza.Core.Models;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizYeterlikDto : BaseDto
    {
        public string AnalizKayitNumarasi { get; set; }
        public DateTime AnalizTarihi { get; set; }
        public int ZorunluYeterlikStatusuId { get; set; }
        /// <summary>
        /// Named Birim but resolved from ZorunluYeterlikStatusuId through the
        /// ZorunluYeterlikStatusu enumeration. An id of 0 or below gives an empty string.
        /// </summary>
        public string Birim => ZorunluYeterlikStatusuId > 0 ? Enumeration.FromValue<ZorunluYeterlikStatusu>(ZorunluYeterlikStatusuId).DisplayName : string.Empty;
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
    }
}
