/*
 * Ties a Path string to a DenetimBulgusu record through its int id rather than a Uid string.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DenetimBulgusuDosyasiDto : BaseDto
    {
        #region Properties

        public int DenetimBulgusuId { get; set; }
        public string Path { get; set; }

        #endregion Properties
    }
}
