/*
 * Records that one laboratory asked another for cooperation over a usage period. The owner is
 * addressed through a ReferansUid and ReferansTablo pair.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Isbirligi : BaseEntity
    {
        public string ReferansUid { get; set; }
        /// <summary>
        /// Names the table that ReferansUid is read against, so one pair of columns can point into
        /// different tables.
        /// </summary>
        public string ReferansTablo { get; set; }

        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }

        public DateTime KullanimBaslangicTarihi { get; set; }
        public DateTime KullanimBitisTarihi { get; set; }

        public int IsteyenLaboratuvarId { get; set; }
        public string IsteyenLaboratuvarUid { get; set; }
        public string IsteyenLaboratuvar { get; set; }

        /// <summary>
        /// Starts false, because only Aktif is set true by the base constructor.
        /// </summary>
        public bool Atandi { get; set; }
    }
}
