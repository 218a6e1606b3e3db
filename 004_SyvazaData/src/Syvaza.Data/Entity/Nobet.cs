/*
 * Persisted period with start and end dates for a Kullanici; nothing here requires BitisTarihi to
 * come after BaslangicTarihi.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Nobet : BaseEntity
    {
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string Kullanici { get; set; }
        public string KullaniciUid { get; set; }
        public int KullaniciId { get; set; }
    }
}
