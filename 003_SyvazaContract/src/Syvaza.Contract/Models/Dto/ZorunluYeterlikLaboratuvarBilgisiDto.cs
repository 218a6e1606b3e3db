/*
 * An entry of ZorunluYeterlikDto.LaboratuvarListesi, pairing a laboratory and its Il with a
 * Mevzuat, Kapsam, Parametre and Metot, all as name/Uid pairs, plus an AnalizKayitNumarasi and a
 * BasvuruUid.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class ZorunluYeterlikLaboratuvarBilgisiDto : BaseDto
    {
        #region Properties

        public string BasvuruUid { get; set; }
        public string MevzuatUid { get; set; }
        public string Mevzuat { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string AnalizKayitNumarasi { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public int IlId { get; set; }
        public string Il { get; set; }
        /// <summary>
        /// Carries the same int LimitBirimiId member as ZorunluYeterlikAtamasiDto.
        /// </summary>
        public int LimitBirimiId { get; set; }

        #endregion Properties
    }
}
