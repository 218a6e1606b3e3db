/*
 * Data carrier for one Denetim record with int ids, two flags, four non-nullable dates, several
 * name/Uid string pairs and two child lists. The constructor creates both lists empty, so code
 * that adds to or loops over them on a new instance needs no null check. Each child item repeats
 * DenetimUid to point back to this record, and this class does not check that those values match
 * its own DenetimUid.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Syvaza.Core.Models;

    #endregion Using Directives

    public class DenetimDto : BaseDto
    {
        #region Public Constructors

        /// <summary>
        /// Only the two lists are set; every other member keeps its type default.
        /// </summary>
        public DenetimDto()
        {
            KomisyonUyeleri = new List<DenetimKomisyonUyesiDto>();
            DenetimBulgulari = new List<DenetimBulgusuDto>();
        }

        #endregion Public Constructors

        #region Properties

        public int IlId { get; set; }
        public string Il { get; set; }
        public string DenetimUid { get; set; }
        public string DenetimNumarasi { get; set; }
        public string BasvuruUid { get; set; }
        public string BasvuruNumarasi { get; set; }
        public string LaboratuvarIli { get; set; }
        public bool YerindeIncelemeMi { get; set; }
        public bool DenetimMi { get; set; }
        public int IncelemeNedeniId { get; set; }
        public int DenetimNedeniId { get; set; }
        public int IncelemeDenetimStatusuId { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so this and the next three dates read as DateTime.MinValue when
        /// unset rather than null.
        /// </summary>
        public DateTime HedeflenenBaslangicTarihi { get; set; }
        public DateTime HedeflenenBitisTarihi { get; set; }
        public DateTime DenetimBaslangicTarihi { get; set; }
        public DateTime DenetimBitisTarihi { get; set; }
        public string DosyaSorumlusu { get; set; }
        public string DosyaSorumlusuUid { get; set; }
        public string Laboratuvar { get; set; }
        public string LaboratuvarUid { get; set; }
        public string LaboratuvarPersoneli { get; set; }
        public string LaboratuvarPersoneliUid { get; set; }
        public List<DenetimKomisyonUyesiDto> KomisyonUyeleri { get; set; }
        public List<DenetimBulgusuDto> DenetimBulgulari { get; set; }

        #endregion Properties
    }
}
