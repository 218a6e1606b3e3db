/*
 * Holds one TabloParametresi row for a Mevzuat: a TabloAdi, five Bilgi text slots and the
 * LabTabloParametresiDto rows that belong to it.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;
    using System.Collections.Generic;

    #endregion Using Directives

    public class TabloParametresiDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Starts LabTabloParametreleri empty so rows can be added straight away; the public setter
        /// can still replace the list.
        /// </summary>
        public TabloParametresiDto()
        {
            LabTabloParametreleri = new List<LabTabloParametresiDto>();
        }

        #endregion Public Constructors
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string TabloAdi { get; set; }
        public string Bilgi1 { get; set; }
        public string Bilgi2 { get; set; }
        public string Bilgi3 { get; set; }
        public string Bilgi4 { get; set; }
        public string Bilgi5 { get; set; }
        public List<LabTabloParametresiDto> LabTabloParametreleri { get; set; }
    }
}
