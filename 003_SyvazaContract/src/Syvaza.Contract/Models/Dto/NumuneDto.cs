/*
 * Data carrier for one Numune record: where and when it was taken and received, laboratory and
 * staff by Uid and name, the facility by TesisId and text, and several int ids. Its three dates
 * are non-nullable, so unset ones read as DateTime.MinValue rather than null.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class NumuneDto : BaseDto
    {
        #region Properties

        public string AnalizLaboratuvarUid { get; set; }
        public string NumuneninAlindigiYer { get; set; }
        /// <summary>
        /// Stored as int, so leading zeros cannot be kept.
        /// </summary>
        public int GtipNumarasi { get; set; }
        public DateTime NumuneAlinisTarihi { get; set; }
        public DateTime LaboratuvaraUlasmaTarihi { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public int NumuneyiAlanKurumId { get; set; }
        public int NumuneCinsiId { get; set; }
        public string NumuneNumarasi { get; set; }
        public long TesisId { get; set; }
        public string Tesis { get; set; }
        public string TesisAdresi { get; set; }
        /// <summary>
        /// Ucret is text, not a number, so arithmetic on it needs parsing outside this class.
        /// </summary>
        public string Ucret { get; set; }
        public string Diger { get; set; }
        public string UlasmaSekli { get; set; }
        public DateTime TeslimAlmaTarihi { get; set; }
        public string MobilArac { get; set; }
        public int IlMudurluguId { get; set; }
        public string IlMudurlugu { get; set; }
        public int NumuneStatusuId { get; set; }
        public int NumuneninAlinisAmaciId { get; set; }
        public bool FbsdeYok { get; set; }
        public string TesisYeri { get; set; }

        #endregion Properties
    }
}
