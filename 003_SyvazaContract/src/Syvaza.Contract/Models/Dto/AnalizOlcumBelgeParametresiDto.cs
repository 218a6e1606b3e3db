/*
 * Property holder derived from BaseDto for one parameter row. It holds id, uid and name triples
 * for related records, two optional flags, a value kept as a string, and a limit unit id with
 * computed display text.
 */
using Syvaza.Core.Models;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Dto
{
    public class AnalizOlcumBelgeParametresiDto : BaseDto
    {
        public int AnalizOlcumId { get; set; }
        public string AnalizOlcumUid { get; set; }
        public string TaseronLaboratuvarUid { get; set; }

        public string TaseronLaboratuvar { get; set; }
                
        //gerekli onayları aldık mı kayıt etmek için eklendi.
        public bool? IsbirligiVarmi { get; set; }
        /// <summary>
        /// Both flags are nullable, so "not given" stays distinct from an explicit false.
        /// </summary>
        public bool? TaseronVarmi { get; set; }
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
        public int? LimitBirimiId { get; set; }
        /// <summary>
        /// LimitBirimiId is int? here. A null compares as not greater than 0 and gives an empty
        /// string, as do 0 and negative ids.
        /// </summary>
        public string LimitBirimi => LimitBirimiId > 0 ? Enumeration.FromValue<LimitBirimi>(LimitBirimiId).DisplayName : string.Empty;
        public string Deger { get; set; }
        public string MetotAciklama { get; set; }
    }
}
