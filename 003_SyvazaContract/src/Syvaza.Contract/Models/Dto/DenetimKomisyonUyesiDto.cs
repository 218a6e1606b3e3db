/*
 * An entry of DenetimDto.KomisyonUyeleri, naming a member and a DenetimSubesi by name/Uid pairs
 * and repeating the parent's DenetimUid and DenetimNumarasi.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DenetimKomisyonUyesiDto : BaseDto
    {
        #region Properties

        public string DenetimUid { get; set; }
        public string KomisyonUyesiAdi { get; set; }
        public string KomisyonUyesiUid { get; set; }
        public string DenetimSubesiUid { get; set; }
        public string DenetimSubesi { get; set; }
        public string DenetimNumarasi { get; set; }
        /// <summary>
        /// Both flags default to false when not set.
        /// </summary>
        public bool Koordinator { get; set; }
        public bool Onay { get; set; }

        #endregion Properties
    }
}
