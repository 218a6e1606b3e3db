/*
 * Same shape as EmisyonLaboratuvarCihaziDto with LaboratuvarPersoneli in place of
 * LaboratuvarCihazi: an EmisyonUid, the LaboratuvarPersoneli and its Laboratuvar each as id, Uid
 * and label, and a bare int Tur.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives
    
    public class EmisyonLaboratuvarPersoneliDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public int LaboratuvarId { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int Tur { get; set; }

        #endregion Properties
    }
}
