/*
 * Carries the data for one AnalizLaboratuvar record: numbered fields, id and name pairs, a batch
 * of Uids and its belge parameter DTOs. IsNotValid checks it against the inherited Uid and
 * Guncelleyen.
 */
using System;
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class AnalizLaboratuvarRequest : BaseRequest
    {
        public string Numara { get; set; }
        public DateTime TeslimAlmaTarihi { get; set; }
        public int NumuneStatusuId { get; set; }
        public string NumuneStatusu { get; set; }
        public int NumuneCinsiId { get; set; }
        public string NumuneCinsi { get; set; }
        public int NumuneninAlinisAmaciId { get; set; }
        public string NumuneninAlinisAmaci { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public IEnumerable<string> Uids { get; set; }
        public List<AnalizLaboratuvarBelgeParametresiDto> AnalizLaboratuvarBelgeParametreleri { get; set; }

        /// <summary>
        /// Returns true as soon as one check fails, tested left to right: Uid rejected by IsNotUid,
        /// Guncelleyen below 1, or Numara empty. For example, Guncelleyen 0 gives true without
        /// Numara being tested.
        /// </summary>
        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || Guncelleyen < 1) || StringHelper.IsEmpty(Numara);
        }
    }
}
