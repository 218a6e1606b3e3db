/*
 * Extends NumuneDto with the Mevzuat, Kapsam, Parametre and Metot chain, a limit unit and a Tablo
 * reference for one sample (NumuneUid). LimitBirimi is settable here, unlike the computed one in
 * BasvuruBelgeParametresiDto, so LimitBirimiId and LimitBirimi must be filled together to agree.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class NumuneBelgeParametresiDto : NumuneDto
    {
        public string NumuneUid { get; set; }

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

        public string LimitBirimi { get; set; }

        /// <summary>
        /// TabloUid and Tablo follow the same uid-plus-display-text pattern, with no int id.
        /// </summary>
        public string TabloUid { get; set; }

        public string Tablo { get; set; }

        public string MetotAciklama { get; set; }
    }
}
