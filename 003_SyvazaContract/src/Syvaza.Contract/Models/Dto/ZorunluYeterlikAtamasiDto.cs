/*
 * An entry of ZorunluYeterlikDto.YeterlikAtamalari, tied to a record by BasvuruUid and naming
 * Kapsam, Parametre and KPM as name/Uid pairs with an int LimitBirimiId.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ZorunluYeterlikAtamasiDto : BaseDto
    {
        #region Properties

        public string BasvuruUid { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string KPMUid { get; set; }
        public string KPM { get; set; }
        public int LimitBirimiId { get; set; }

        #endregion Properties
    }
}
