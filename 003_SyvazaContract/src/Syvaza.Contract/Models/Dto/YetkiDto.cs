using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    /// <summary>
    /// Gives one group (id, uid, name) an authorisation, stored as two int ids whose display names
    /// come from the YetkiTuru and YetkiEylemi enumerations.
    /// </summary>
    public class YetkiDto : BaseDto
    {
        public int GrupId { get; set; }

        public string GrupUid { get; set; }

        public string Grup { get; set; }

        public int YetkiTuruId { get; set; }

        /// <summary>
        /// YetkiTuru and YetkiEylemi are read-only and resolved on every get. An id of 0 or below
        /// gives an empty string; otherwise the matching member's DisplayName is returned.
        /// </summary>
        public string YetkiTuru => YetkiTuruId > 0 ? Enumeration.FromValue<YetkiTuru>(YetkiTuruId).DisplayName : string.Empty;

        public int YetkiEylemiId { get; set; }

        public string YetkiEylemi => YetkiEylemiId > 0 ? Enumeration.FromValue<YetkiEylemi>(YetkiEylemiId).DisplayName : string.Empty;
    }
}
