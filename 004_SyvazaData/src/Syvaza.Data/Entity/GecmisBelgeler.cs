/*
 * Past document entry for a laboratory, by id, uid and text, with a Numara string and a Tarih
 * date.
 */
using System;


namespace Syvaza.Data.Entity
{
    public class GecmisBelgeler : BaseEntity
    {
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string Numara { get; set; }
        public DateTime Tarih { get; set; }
    }
}
