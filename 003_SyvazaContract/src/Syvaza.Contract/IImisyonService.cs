/*
 * Declares the service contract for the Imisyon area, following the same one-request, one-response
 * pattern as the other service contracts. ImisyonSilmeKontrol returns a bare int.
 * GetImisyonlarFiltreli, the only asynchronous member, returns a Task of PagedList over Imisyon
 * entities, while the Excel export takes the same filters without a page number. One member
 * borrows the Emisyon request and response models.
 */
using Syvaza.Data.Entity;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IImisyonService
    {
        ImisyonResponse AddOrUptadeImisyon(ImisyonRequest request);
        ImisyonResponse GetImisyonAdim1Detay(ImisyonRequest request);
        ImisyonResponse AddImisyonOlcumYeri(ImisyonOlcumYeriRequest request);
        ImisyonResponse DeleteImisyonOlcumYeri(ImisyonOlcumYeriRequest request);
        ImisyonOlcumYeriResponse GetImisyonOlcumYeri(ImisyonOlcumYeriRequest request);
        ImisyonOlcumYeriResponse GetImisyonKoordinatBilgisi(ImisyonOlcumYeriRequest request);
        ImisyonResponse AddImisyonOlcumBilgisi(ImisyonOlcumBilgisiRequest request);
        ImisyonResponse DeleteImisyonOlcumBilgisi(ImisyonOlcumBilgisiRequest request);
        ImisyonOlcumDegeriResponse AddImisyonOlcumDegeri(ImisyonOlcumDegeriRequest request);
        /// <summary>
        /// Same filter parameters in the same order as GetImisyonlarFiltreli, minus pageNumber,
        /// returning an ImisyonExportResponse.
        /// </summary>
        ImisyonExportResponse GetImisyonlarFiltreliExcel(ImisyonRequest request, string iParametre,int iOlcumNedeni, int iIl, int iImisyonStatusu, string iBaslangicTarihi, string iBitisTarihi);
        
        ImisyonResponse UpdateImisyonStatusu(ImisyonRequest request);
        int ImisyonSilmeKontrol(ImisyonRequest request);
        /// <summary>
        /// Named BasvuruSil here, while the other service contracts use DeleteBasvuru.
        /// </summary>
        ImisyonResponse BasvuruSil(ImisyonRequest request);
        ImisyonResponse GetImisyon(ImisyonRequest request);
        ImisyonResponse GetImisyonlar(ImisyonRequest request);
        Task<PagedList<Imisyon>> GetImisyonlarFiltreli(ImisyonRequest request, int pageNumber, string iParametre, int iOlcumNedeni, int iIl, int iImisyonStatusu, string iBaslangicTarihi, string iBitisTarihi);
        BildirimResponse getOlcumAdet(ImisyonRequest request);

        /// <summary>
        /// Uses EmisyonGunKontrolRequest and EmisyonLaboratuvarCihaziResponse from the Emisyon
        /// models, so changes to those types also reach this contract.
        /// </summary>
        EmisyonLaboratuvarCihaziResponse ImisyonOlcumBilgisiCihazGun(EmisyonGunKontrolRequest request);

        ImisyonOlcumYeriParametresiResponse AddImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request);
        ImisyonOlcumYeriParametresiResponse DeleteImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request);
        ImisyonOlcumYeriParametresiResponse GetImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request);
        ImisyonOlcumDegeriResponse GetOlcumDegeriMKPM(ImisyonOlcumDegeriRequest request);
        ImisyonOlcumDegeriResponse UpdateImisyonOlcumDegeri(ImisyonOlcumDegeriRequest request);
        ImisyonOlcumYeriParametresiResponse GetOlcumYeriMKPM(ImisyonOlcumYeriParametresiRequest request);
        ImisyonOlcumYeriParametresiResponse DeleteAllImisyonOlcumYeriParametresi(ImisyonOlcumYeriParametresiRequest request);
    }
}
