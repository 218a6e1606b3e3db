using Syvaza.Core.Models;
using System.Collections.Generic;

namespace Syvaza.Contract.Models.Dto
{
    /// <summary>
    /// CurrentUserService için alan alan seçilmiş Kullanici nesnesi. Referanması => Ded.Web.Provider.CurrentUserService
    /// </summary>
    public class CurrentUserDto : BaseDto
    {
        public int Id { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Decimal, the same type as the tesisId argument of Firma.TesisGetir, so it can be passed
        /// there without conversion.
        /// </summary>
        public decimal TesisId { get; set; }

        /// <summary>
        /// Kullanıcının üye olduğu grupların Kisaltma alanı. Örn: GOO, G00, TMI
        /// </summary>
        public List<string> Gruplar { get; set; }

        /// <summary>
        /// Kullanıcının üye olduğu rollerin Id'leri. Örn: 0, 705, 1705
        /// </summary>
        public List<string> Roller { get; set; }

        public string OrganizasyonAdi { get; set; }

        /// <summary>
        /// LaboratuvarGlobal16 ve SYVAZA uygulamaları arasında mı ?
        /// Tesisler eşleştiriliyor mu ?
        /// </summary>
        public bool LaboratuvarKullanicisiMi { get; set; }
    }
}
