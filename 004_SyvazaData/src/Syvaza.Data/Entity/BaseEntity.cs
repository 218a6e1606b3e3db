/*
 * Base class for the entities, holding an integer Id, a string Uid, Ad, Aciklama, an Aktif flag
 * and creator and updater fields with their timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    public class BaseEntity
    {
        public BaseEntity()
        {
            // One DateTime.Now read fills both stamps, so a new instance has equal created and
            // updated times, and starts active.
            GuncellemeTarihi = OlusturmaTarihi = System.DateTime.Now;
            Aktif = true;
        }

        public int Id { get; set; }

        public string Uid { get; set; }

        public string Ad { get; set; }

        public string Aciklama { get; set; }

        public bool Aktif { get; set; }

        public int Guncelleyen { get; set; }

        public System.DateTime GuncellemeTarihi { get; set; }

        public int Olusturan { get; set; }

        public System.DateTime OlusturmaTarihi { get; set; }
    }

}
