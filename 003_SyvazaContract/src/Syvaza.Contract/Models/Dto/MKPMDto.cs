/*
 * Data carrier naming a Mevzuat, Kapsam, Parametre and Metot combination, each as a name/Uid
 * string pair, with a method note and an OnIslemli flag.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class MKPMDto : BaseDto
    {
        #region Properties

        public string Mevzuat { get; set; }
        public string MevzuatUid { get; set; }
        public string Kapsam { get; set; }
        public string KapsamUid { get; set; }
        public string Parametre { get; set; }
        public string ParametreUid { get; set; }
        public string Metot { get; set; }
        public string MetotUid { get; set; }
        public string MetotAciklama { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool OnIslemli { get; set; }

        #endregion Properties
    }
}
