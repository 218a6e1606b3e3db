/*
 * Holds a user's ids and names plus Groups, YetkiInfo entries and Parametreler strings; the three
 * lists start empty.
 */
using System.Collections.Generic;

namespace Syvaza.Core.Models
{
    public class CurrentUser
    {
        public int Id { get; set; }
        public string Uid { get; set; }
        public string Ad { get; set; }
        public string Email { get; set; }
        public string KullaniciAdi { get; set; }
        public long TesisId { get; set; }
        /// <summary>
        /// Nullable, unlike TesisId, so a missing value is null rather than 0.
        /// </summary>
        public long? IlId { get; set; }
        public decimal TeskilatId { get; set; }
        public List<KeyValue> Groups { get; set; } = new List<KeyValue>();
        public List<YetkiInfo> Yetkiler { get; set; } = new List<YetkiInfo>();
        public List<string> Parametreler { get; set; } = new List<string>();
    }

    /// <summary>
    /// Pairs a YetkiTuruId with a YetkiEylemiId.
    /// </summary>
    public class YetkiInfo
    {
        public int YetkiTuruId { get; set; }
        public int YetkiEylemiId { get; set; }
    }
}
