/*
 * Persisted record for one sample, holding linked items as text with Uid or Id fields, free-text
 * location, transport and cost fields, a flag and three required dates.
 */
using System;

namespace Syvaza.Data.Entity
{
    public class Numune : BaseEntity
    {
        public string NumuneNumarasi { get; set; }
        public string AnalizLaboratuvarUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public int LaboratuvarPersoneliId { get; set; }
        public string Tesis { get; set; }
        /// <summary>
        /// A long, unlike the int ids beside it.
        /// </summary>
        public long TesisId { get; set; }
        public string TesisAdresi { get; set; }
        public string TesisYeri { get; set; }
        public string NumuneyiAlanKurum { get; set; }
        public int NumuneyiAlanKurumId { get; set; }
        public string IlMudurlugu { get; set; }
        public int IlMudurluguId { get; set; }
        public string NumuneStatusu { get; set; }
        public int NumuneStatusuId { get; set; }
        public string NumuneCinsi { get; set; }
        public int NumuneCinsiId { get; set; }
        public string NumuneninAlinisAmaci { get; set; }
        public int NumuneninAlinisAmaciId { get; set; }
        public string NumuneninAlindigiYer { get; set; }
        public string MobilArac { get; set; }
        public string UlasmaSekli { get; set; }
        public string Ucret { get; set; }
        public string Diger { get; set; }
        /// <summary>
        /// An int, unlike NumuneNumarasi, which is a string.
        /// </summary>
        public int GtipNumarasi { get; set; }
        /// <summary>
        /// These three dates are non-nullable, so a value never set reads as DateTime.MinValue;
        /// their order is not enforced here.
        /// </summary>
        public DateTime LaboratuvaraUlasmaTarihi { get; set; }
        public DateTime NumuneAlinisTarihi { get; set; }
        public DateTime TeslimAlmaTarihi { get; set; }
        public bool FbsdeYok { get; set; }
    }
}
