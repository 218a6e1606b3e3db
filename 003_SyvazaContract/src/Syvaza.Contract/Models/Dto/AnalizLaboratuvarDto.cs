/*
 * Property holder derived from BaseDto in which three integer ids each have a read-only text twin,
 * resolved from that id's own enumeration. It also holds a number, a receipt date and uid and name
 * values for a staff member.
 */
using System;
using Syvaza.Core.Models;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizLaboratuvarDto : BaseDto
    {
        public string Numara { get; set; }
        //numuneyi alınca kayıt ediliyor, ondan alıyoruz
        public DateTime TeslimAlmaTarihi { get; set; }
        public int NumuneStatusuId { get; set; }
        /// <summary>
        /// All three computed texts here follow one rule. An id of 0, the int default when nothing
        /// was set, gives an empty string; any other positive id gives the matching enumeration's
        /// DisplayName.
        /// </summary>
        public string NumuneStatusu => NumuneStatusuId > 0 ? Enumeration.FromValue<NumuneStatusu>(NumuneStatusuId).DisplayName : string.Empty;
        public int NumuneCinsiId { get; set; }
        public string NumuneCinsi => NumuneCinsiId > 0 ? Enumeration.FromValue<NumuneCinsi>(NumuneCinsiId).DisplayName : string.Empty;
        public int NumuneninAlinisAmaciId { get; set; }
        public string NumuneninAlinisAmaci => NumuneninAlinisAmaciId > 0 ? Enumeration.FromValue<NumuneninAlinisAmaci>(NumuneninAlinisAmaciId).DisplayName : string.Empty;
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
    }
}
