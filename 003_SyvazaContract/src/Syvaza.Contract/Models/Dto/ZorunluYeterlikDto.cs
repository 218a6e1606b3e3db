/*
 * Parent record with an AtamaNumarasi, a non-nullable BitisTarihi and two child lists, of
 * ZorunluYeterlikAtamasiDto and ZorunluYeterlikLaboratuvarBilgisiDto entries.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ZorunluYeterlikDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Both lists start empty, so callers can add to or loop over them on a new instance
        /// without a null check.
        /// </summary>
        public ZorunluYeterlikDto()
        {
            YeterlikAtamalari = new List<ZorunluYeterlikAtamasiDto>();
            LaboratuvarListesi = new List<ZorunluYeterlikLaboratuvarBilgisiDto>();
        }

        #endregion Public Constructors

        #region Properties

        public DateTime BitisTarihi { get; set; }
        public string AtamaNumarasi { get; set; }
        public List<ZorunluYeterlikAtamasiDto> YeterlikAtamalari { get; set; }
        public List<ZorunluYeterlikLaboratuvarBilgisiDto> LaboratuvarListesi { get; set; }

        #endregion Properties
    }
}
