/*
 * Declares the Denetim contract: the core Denetim members, a filtered paged query with an Excel
 * variant, and child families for KomisyonUyesi, Bulgusu, BelgeyeAitKapsam, BasvuruyaAitKapsam,
 * Subesi and BulgusuDosyasi. Each family has its own request and response types. Every member is
 * synchronous except GetDenetimlerFiltreli.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IDenetimService
    {
        DenetimResponse AddOrUpdateDenetim(DenetimRequest request);
        DenetimResponse DeleteDenetim(DenetimRequest request);
        DenetimResponse GetDenetim(DenetimRequest request);
        DenetimResponse GetDenetimler(DenetimRequest request);

        /// <summary>
        /// Takes a page number, string date bounds and iLaboratuvar, and int codes for
        /// iDenetimNedeni and iDenetimStatusu, returning Denetim entities in a PagedList.
        /// </summary>
        Task<PagedList<Denetim>> GetDenetimlerFiltreli(DenetimRequest request, int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iDenetimNedeni, int iDenetimStatusu);

        /// <summary>
        /// Takes exactly the same parameters as GetDenetimlerFiltreli, including pageNumber,
        /// whereas the Excel exports in IBasvuruService take no page number.
        /// </summary>
        DenetimExportResponse GetDenetimlerFiltreliExcel(DenetimRequest request, int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iDenetimNedeni, int iDenetimStatusu);

        /// <summary>
        /// The add member returns the parent DenetimResponse, while the update, delete and get
        /// members of this family return DenetimKomisyonUyesiResponse. AddDenetimBulgusu follows
        /// the same pattern relative to the other Bulgusu members.
        /// </summary>
        DenetimResponse AddDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request);
        DenetimKomisyonUyesiResponse UpdateDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request);
        DenetimKomisyonUyesiResponse DeleteDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request);
        DenetimKomisyonUyesiResponse GetDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request);
        DenetimKomisyonUyesiResponse GetDenetimKomisyonUyeleri(DenetimKomisyonUyesiRequest request);

        DenetimResponse AddDenetimBulgusu(DenetimBulgusuRequest request);
        DenetimBulgusuResponse UpdateDenetimBulgusu(DenetimBulgusuRequest request);
        DenetimBulgusuResponse DeleteDenetimBulgusu(DenetimBulgusuRequest request);
        DenetimBulgusuResponse GetDenetimBulgusu(DenetimBulgusuRequest request);
        DenetimBulgusuResponse GetDenetimBulgulari(DenetimBulgusuRequest request);

        /// <summary>
        /// The BelgeyeAitKapsam and BasvuruyaAitKapsam families declare only add and get members,
        /// each returning its own family response.
        /// </summary>
        DenetimBelgeyeAitKapsamResponse AddDenetimBelgeyeAitKapsam(DenetimBelgeyeAitKapsamRequest request);
        DenetimBelgeyeAitKapsamResponse GetDenetimBelgeyeAitKapsam(DenetimBelgeyeAitKapsamRequest request);

        DenetimBasvuruyaAitKapsamResponse AddDenetimBasvuruyaAitKapsam(DenetimBasvuruyaAitKapsamRequest request);
        DenetimBasvuruyaAitKapsamResponse GetDenetimBasvuruyaAitKapsam(DenetimBasvuruyaAitKapsamRequest request);

        DenetimSubesiResponse AddDenetimSubesi(DenetimSubesiRequest request);
        DenetimSubesiResponse UpdateDenetimSubesi(DenetimSubesiRequest request);
        DenetimSubesiResponse DeleteDenetimSubesi(DenetimSubesiRequest request);
        DenetimSubesiResponse GetDenetimSubesi(DenetimSubesiRequest request);
        DenetimSubesiResponse GetDenetimSubeleri(DenetimSubesiRequest request);

        DenetimBulgusuDosyasiResponse AddDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request);
        DenetimBulgusuDosyasiResponse UpdateDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request);
        DenetimBulgusuDosyasiResponse DeleteDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request);
        DenetimBulgusuDosyasiResponse GetDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request);
        DenetimBulgusuDosyasiResponse GetDenetimBulgusuDosyalari(DenetimBulgusuDosyasiRequest request);

        /// <summary>
        /// Returns BildirimResponse, the same shape as getBasvuruAdet in IBasvuruService.
        /// </summary>
        BildirimResponse getDenetimAdet(DenetimRequest request);
    }
}
