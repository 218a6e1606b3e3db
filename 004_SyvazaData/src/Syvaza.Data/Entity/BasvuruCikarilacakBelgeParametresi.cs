/*
 * Stores one parameter row of an application, keyed by BasvuruUid. For each of Mevzuat, Kapsam,
 * Parametre and Metot it keeps an id, a uid and a copy of the display text. It also holds a limit
 * unit and lower and upper limits.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Syvaza.Data.Entity
{
    /// <summary>
    /// Maps the class to a table whose name differs from the class name, so database code must use
    /// this shorter name.
    /// </summary>
    [Table("BasvCikarilacakBelgeParam")]
    public class BasvuruCikarilacakBelgeParametresi : BaseEntity
    {
        public string BasvuruUid { get; set; }

        public int MKPMId { get; set; }
        public string MKPMUid { get; set; }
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

        public string MetotAciklama { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }

        /// <summary>
        /// Both limits are strings, so any numeric comparison has to parse them first.
        /// </summary>
        public string AltLimit { get; set; }
        public string UstLimit { get; set; }
    }
}
