/*
 * A data carrier built on BaseDto that groups an identifying number, a DateTime, several name/Uid
 * string pairs and a list of CezaBasvurusuPuaniDto items with one int total.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class CezaBasvurusuDto : BaseDto
    {
        #region Properties

        public string CezaIslemNumarasi { get; set; }
        public DateTime BasvuruTarihi { get; set; }
        public string Kullanici { get; set; }
        public string KullaniciUid { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarUid { get; set; }
        public string SikayetiBildirenIlMudurlugu { get; set; }
        public string SikayetiBildirenIlMudurluguUid { get; set; }
        public string SikayetiBildirenLaboratuvar { get; set; }
        public string SikayetiBildirenLaboratuvarUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public string DenetimNumarasiUid { get; set; }
        /// <summary>
        /// No constructor creates this list, so it is null on a new instance until a caller assigns
        /// one.
        /// </summary>
        public List<CezaBasvurusuPuaniDto> CezaPuanlari { get; set; }
        /// <summary>
        /// Held as given; nothing in this class sums the Puan values of CezaPuanlari into it.
        /// </summary>
        public int ToplamPuan { get; set; }

        #endregion Properties
    }
}
