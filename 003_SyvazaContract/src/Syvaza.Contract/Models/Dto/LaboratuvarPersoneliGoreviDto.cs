/*
 * Pairs a PersonelUid with a Gorev, given as id and label, and a Laboratuvar, given as Uid and
 * label, and also declares its own Id.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;
    #endregion Using Directives
    public class LaboratuvarPersoneliGoreviDto : BaseDto
    {

        #region Properties

        public int Id { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public string PersonelUid { get; set; }
        public int GorevId { get; set; }
        public string Gorev { get; set; }

        #endregion Properties
    }
}
