/*
 * Carries one parameter row of an application (BasvuruUid) through the layers. Each referenced
 * item (MKPM, Mevzuat, Kapsam, Parametre, Metot) appears as an int id, a string uid and a display
 * string, followed by limits, document references and flags. Only LimitBirimi is computed; every
 * other member is a plain settable property, and nothing here checks that ids, uids and names
 * agree.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class BasvuruBelgeParametresiDto : BaseDto
    {
        /// <summary>
        /// Id is a long, while every other id in this class is an int.
        /// </summary>
        public long Id { get; set; }

        public string BasvuruUid { get; set; }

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

        public int LimitBirimiId { get; set; }

        /// <summary>
        /// Read-only and recomputed on each get. A LimitBirimiId of 0 or below returns an empty
        /// string; any other value returns the DisplayName of the LimitBirimi enumeration member
        /// with that value. Only LimitBirimiId needs to be set.
        /// </summary>
        public string LimitBirimi => LimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(LimitBirimiId).DisplayName : string.Empty;

        /// <summary>
        /// Both limits are strings, so any numeric comparison needs parsing first.
        /// </summary>
        public string Altlimit { get; set; }

        public string Ustlimit { get; set; }

        public string DeneyTalimatlari { get; set; }

        public string DeneyTalimatlariUid { get; set; }

        public string OlcumBelirsizligiveMetotTeyidi { get; set; }

        public string OlcumBelirsizligiveMetotTeyidiUid { get; set; }

        public bool OnIslemli { get; set; }

        public bool Gorus { get; set; }

        public string MetotAciklama { get; set; }

        public bool IsDeleted { get; set; }
    }
}
