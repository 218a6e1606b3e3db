/*
 * Data carrier for one measurement linked by EmisyonUid, with an order id, a Kaynak name/Uid pair,
 * a type id and two dates.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class GurultuTitresimOlcumBilgisiDto : BaseDto
    {
        #region Properties

        public string EmisyonUid { get; set; }
        public int OlcumSirasiId { get; set; }
        public string KaynakUid { get; set; }
        public string Kaynak { get; set; }
        /// <summary>
        /// Both dates are nullable, so a missing one is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? OlcumBaslangicTarihi { get; set; }
        public DateTime? OlcumBitisTarihi { get; set; }
        public int OlcumTuruId { get; set; }

        #endregion Properties
    }
}
