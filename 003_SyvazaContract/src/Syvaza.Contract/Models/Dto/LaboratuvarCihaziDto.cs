/*
 * Device entry of LaboratuvarDto.LaboratuvarCihazlari, with text details, an int Id and a usage
 * period.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class LaboratuvarCihaziDto : BaseDto
    {
        #region Properties

        public string Marka { get; set; }
        public string SeriNo { get; set; }
        public DateTime KullanimBaslangic { get; set; }
        /// <summary>
        /// Nullable end date: null means no end is set, while the start is always a DateTime.
        /// </summary>
        public DateTime? KullanimBitis { get; set; }
        public bool IrtibatKisisiMi { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarUid { get; set; }
        public int Id { get; set; }

        #endregion Properties
    }
}
