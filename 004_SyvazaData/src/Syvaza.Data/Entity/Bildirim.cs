/*
 * Notification row for a user, with its type, a target record given by id, uid and URL, read state
 * and a group uid.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Bildirim : BaseEntity
    {
        public int KullaniciId { get; set; }
        public string KullaniciUid { get; set; }
        public string Kullanici { get; set; }

        public int BildirimTuruId { get; set; }
        public string BildirimTuru { get; set; }

        public int KayitId { get; set; }
        public string KayitUid { get; set; }
        public string KayitUrl { get; set; }

        public bool Okundu { get; set; }

        public int BildirimTipi { get; set; }
        /// <summary>
        /// Non-nullable, so an unread row still holds DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime OkunmaZamani { get; set; }
        /// <summary>
        /// Declared as long, while the other ids here are int.
        /// </summary>
        public long TesisId { get; set; }
        
        public string GrupUid { get; set; }
    }
}
