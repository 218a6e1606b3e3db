/*
 * Carries one cihaz entry of a basvuru: Marka, SeriNo and a usage period whose start is required
 * by type, while KullanimBitis is nullable.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class BasvuruLaboratuvarCihaziDto : BaseDto
    {
        #region Properties

        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        public DateTime? KullanimBitis { get; set; }

        #endregion Properties
    }
}
