/*
 * Carries one laboratory staff member of an application: identity and contact details,
 * certification and contact-person flags, document uids, employment dates, and lists of duties and
 * titles.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;
using System.Collections.Generic;

namespace Syvaza.Contract.Models.Request
{
    public class BasvuruYeterlikLaboratuvarPersoneliRequest : BaseRequest
    {
        public string BasvuruUid { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public string Telefon { get; set; }
        public string DahiliNumara { get; set; }
        public string Email { get; set; }
        public string TCNo { get; set; }
        public bool Sertifikali { get; set; }
        public bool IrtibatKurulacakKisi { get; set; }
        public string SertifikalarUid { get; set; }
        public string EgitimlerUid { get; set; }
        public string SGKBelgeleriUid { get; set; }
        public DateTime PersonelIseBaslangicTarihi { get; set; }
        /// <summary>
        /// Null means no exit date. The start date is non-nullable and defaults to
        /// DateTime.MinValue when omitted.
        /// </summary>
        public DateTime? PersonelIstenCikisTarihi { get; set; }
        /// <summary>
        /// Both lists are left uninitialized and may arrive null.
        /// </summary>
        public List<string> Gorevler { get; set; }
        public List<string> Unvanlar { get; set; }


        /// <summary>
        /// Personal fields are not validated; only Uid and Guncelleyen are.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }
    }
}
