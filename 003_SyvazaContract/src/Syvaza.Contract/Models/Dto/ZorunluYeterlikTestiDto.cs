/*
 * Record of one YeterlikTesti with its date, number, a file name and path, an int StatuId and the
 * laboratory name as text rather than a Uid.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ZorunluYeterlikTestiDto : BaseDto
    {
        #region Properties

        public DateTime YeterlikTestiTarihi { get; set; }
        public string YeterlikTestiNumarasi { get; set; }
        public string Dosya { get; set; }
        public string DosyaYolu { get; set; }
        public int StatuId { get; set; }
        public string LaboratuvarAdi { get; set; }

        #endregion Properties
    }
}
