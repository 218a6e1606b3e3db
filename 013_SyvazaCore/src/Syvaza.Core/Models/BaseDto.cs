/*
 * Common DTO members: Uid, Ad, Aciklama, Aktif, an int Guncelleyen and GuncellemeTarihi.
 */
using System;

namespace Syvaza.Core.Models
{
    public class BaseDto
    {
        public string Uid { get; set; }
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public bool Aktif { get; set; }
        public int Guncelleyen { get; set; }
        public DateTime GuncellemeTarihi { get; set; }
    }
}
