/*
 * Data carrier linking a Grup and a Denetim by int ids, with a Koordinator flag and an int
 * UyeSayisi count.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DenetimSubesiDto : BaseDto
    {
        #region Properties

        public int GrupId { get; set; }
        public int DenetimId { get; set; }
        public bool Koordinator { get; set; }
        public int UyeSayisi { get; set; }

        #endregion Properties
    }
}
