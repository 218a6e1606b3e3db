/*
 * Holds one reading for an Imisyon record: a Koordinat and an OlcumDegeri as strings, start and
 * end DateTimes, and the OlcumYeri as id, Uid and label.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;
    using System;

    #endregion Using Directives

    public class ImisyonOlcumBilgisiDto : BaseDto
    {
        #region Properties

        public string ImisyonUid { get; set; }
        public string Koordinat { get; set; }
        public string OlcumDegeri { get; set; }
        /// <summary>
        /// Nothing checks that the start date comes before the end date.
        /// </summary>
        public DateTime OlcumBaslangicTarihi { get; set; }
        public DateTime OlcumBitisTarihi { get; set; }
        public int OlcumYeriId { get; set; }
        public string OlcumYeriUid { get; set; }
        public string OlcumYeri { get; set; }

        #endregion Properties
    }
}
