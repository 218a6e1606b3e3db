/*
 * Links an Emisyon record, by EmisyonUid, to a LaboratuvarCihazi and its Laboratuvar, each given
 * as id, Uid and label, using settable properties only.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives
    
    public class EmisyonLaboratuvarCihaziDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public int LaboratuvarCihaziId { get; set; }
        public string LaboratuvarCihaziUid { get; set; }

        public string LaboratuvarCihazi { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        
        /// <summary>
        /// Tur stays a bare int; unlike the enumeration-backed ids elsewhere, it has no derived
        /// name.
        /// </summary>
        public int Tur { get; set; }

        #endregion Properties
    }
}
