/*
 * Header record derived from BaseDto. It holds dates, numbers, coordinates as strings, uid and
 * name pairs, and three enumeration ids, each with computed display text. It owns a list of
 * AnalizOlcumBelgeParametresiDto child rows, which the constructor starts out empty.
 */
using Syvaza.Core.Enumerations;
using Syvaza.Contract.Enumerations;
using System.Collections.Generic;
using System;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizOlcumDto : BaseDto
    {
        public int Id { get; set; }
        public string Numara { get; set; }

        public DateTime AnalizTarihi { get; set; }

        public string LaboratuvarRaporNumarasi { get; set; }

        public bool Revize { get; set; }

        public int AnalizStatusuId { get; set; }

        /// <summary>
        /// Computed on each read. An id of 0 or below gives an empty string; otherwise the
        /// AnalizStatusu enumeration's DisplayName is returned. AnalizAmaci and RaporSonucu below
        /// follow the same rule with their own enumerations.
        /// </summary>
        public string AnalizStatusu => AnalizStatusuId > 0 ? Enumeration.FromValue<AnalizStatusu>(AnalizStatusuId).DisplayName : string.Empty;
        
        public int AnalizAmaciId { get; set; }

        public string AnalizAmaci => AnalizAmaciId > 0 ? Enumeration.FromValue<AnalizAmaci>(AnalizAmaciId).DisplayName : string.Empty;

        public int RaporSonucuId { get; set; }

        public string RaporSonucu => RaporSonucuId > 0 ? Enumeration.FromValue<RaporSonucu>(RaporSonucuId).DisplayName : string.Empty;

        /// <summary>
        /// Coordinates are plain strings, so no numeric format or range is enforced here.
        /// </summary>
        public string Enlem { get; set; }

        public string Boylam { get; set; }

        public string MevzuatUid { get; set; }

        public string Mevzuat { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int OlcumYapilacakTesisId { get; set; }
        public string OlcumYapilacakTesis { get; set; }
        public string OlcumYapilacakTesisAdresi { get; set; }
        public List<AnalizOlcumBelgeParametresiDto> AnalizOlcumBelgeParametreleri { get; set; }

        /// <summary>
        /// The constructor creates an empty list, so callers can add rows or enumerate it without a
        /// null check. A later assignment of null still replaces that list.
        /// </summary>
        public AnalizOlcumDto()
        {
            AnalizOlcumBelgeParametreleri = new List<AnalizOlcumBelgeParametresiDto>();
        }
    }
}
