/*
 * Persisted row joining Mevzuat, Kapsam, Parametre and Metot, each as a text value, a Uid and an
 * int Id, plus MetotAciklama and an OnIslemli flag; no field is nullable, so an unset Id reads as
 * 0.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class MKPM : BaseEntity
    {
        public string Mevzuat { get; set; }
        public string MevzuatUid { get; set; }
        public int MevzuatId { get; set; }
        public string Kapsam { get; set; }
        public string KapsamUid { get; set; }
        public int KapsamId { get; set; }
        public string Parametre { get; set; }
        public string ParametreUid { get; set; }
        public int ParametreId { get; set; }
        public string Metot { get; set; }
        public string MetotUid { get; set; }
        public int MetotId { get; set; }
        public string MetotAciklama { get; set; }
        public bool OnIslemli { get; set; }
    }
}
