/*
 * Stores one parameter row of a cooperation. It joins the ReferansUid and ReferansTablo owner with
 * MKPM, Mevzuat, Kapsam, Parametre and Metot, the providing Laboratuvar and the requesting
 * IsteyenLaboratuvar, each kept as an id, a uid and a text copy, plus the usage period.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class IsbirligiBelgeParametresi : BaseEntity
    {
        public string ReferansUid { get; set; }
        /// <summary>
        /// Holds the name of the table in which ReferansUid is found.
        /// </summary>
        public string ReferansTablo { get; set; }

        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
        public string MKPM { get; set; }

        public int MevzuatId { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }

        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }

        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }

        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset period reads as DateTime.MinValue.
        /// </summary>
        public DateTime KullanimBaslangicTarihi { get; set; }
        public DateTime KullanimBitisTarihi { get; set; }

        /// <summary>
        /// The requesting lab is kept apart from Laboratuvar above, so a row names both sides of
        /// the cooperation.
        /// </summary>
        public int IsteyenLaboratuvarId { get; set; }
        public string IsteyenLaboratuvarUid { get; set; }
        public string IsteyenLaboratuvar { get; set; }

        public string MetotAciklama { get; set; }
    }

}
