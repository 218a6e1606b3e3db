/*
 * Request body derived from BaseRequest for a person record. It holds contact fields, dates,
 * flags, and several uid lists that start as null.
 */
using System;
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class LaboratuvarPersoneliRequest : BaseRequest
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public string Soyad { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string DahiliNumara { get; set; }
        public string LaboratuvarUid { get; set; }
        public string TCNo { get; set; }
        //iletisime geçecek kişi mi evet hayır
        public bool IrtibatKurulacakKisi { get; set; }
        public bool Sertifikali { get; set; }
        public string SertifikalarUid { get; set; }
        public string EgitimlerUid { get; set; }
        public string SGKBelgeleriUid { get; set; }
        public DateTime PersonelIseBaslangicTarihi { get; set; }
        /// <summary>
        /// The leaving date is nullable and the start date is not, so only the former can be
        /// omitted.
        /// </summary>
        public DateTime? PersonelIstenCikisTarihi { get; set; }
        public List<string> Gorevler { get; set; }
        public List<string> Unvanlar { get; set; }
        /// <summary>
        /// Uids is an IEnumerable rather than a List. Like Gorevler and Unvanlar, it is null until
        /// set.
        /// </summary>
        public IEnumerable<string> Uids { get; set; }

        
        /// <summary>
        /// Unlike most requests in this set, this one does not check Guncelleyen. It is true only
        /// when Uid fails StringHelper.IsNotUid or Ad is flagged empty; Soyad, TCNo and Email are
        /// not inspected.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || (StringHelper.IsEmpty(Ad));
        }
    }
}
