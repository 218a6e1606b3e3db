/*
 * An item of CezaBasvurusuDto.CezaPuanlari, also used for LaboratuvarDto.CezaTurleri, carrying
 * name/Uid string pairs and int values.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class CezaBasvurusuPuaniDto : BaseDto
    {
        #region Properties

        public string CezaKonusu { get; set; }
        public string CezaKonusuUid { get; set; }
        public string CezaPuani { get; set; }
        public int Puan { get; set; }
        public string CezaPuaniUid { get; set; }
        public int CezaSonucuTuruId { get; set; }
        /// <summary>
        /// Points back to the parent by Uid string rather than by object reference.
        /// </summary>
        public string CezaBasvurusuUid { get; set; }

        #endregion Properties
    }
}
