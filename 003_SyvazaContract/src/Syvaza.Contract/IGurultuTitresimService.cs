/*
 * Declares the service contract for the GurultuTitresim area, built on the same pattern as
 * IEmisyonService. Each operation takes one request model and returns a response model, except
 * GurultuSilmeKontrol, which returns an int. GetGurultuTitresimlerFiltreli, the only asynchronous
 * member, returns a Task of PagedList over GurultuTitresim entities. The Excel export takes the
 * same filters without a page number.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IGurultuTitresimService
    {
        GurultuTitresimResponse AddOrUpdateGurultuTitresim(GurultuTitresimRequest request);
        GurultuTitresimResponse AddGurultuKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request);
        GurultuTitresimResponse DeleteGurultuKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request);
        GurultuTitresimResponse AddGurultuOlcumBilgisi(GurultuTitresimOlcumBilgisiRequest request);
        GurultuTitresimResponse DeleteGurultuOlcumBilgisi(GurultuTitresimOlcumBilgisiRequest request);
        GurultuOlcumYeriParametresiResponse GetOlcumYeriMKPM(GurultuOlcumYeriParametresiRequest request);
        /// <summary>
        /// Returns a bare int with no response model; its meaning is left to the implementation.
        /// </summary>
        int GurultuSilmeKontrol(GurultuTitresimRequest request);
        GurultuTitresimResponse DeleteBasvuru(GurultuTitresimRequest request);
        GurultuTitresimResponse GetGurultuTitresim(GurultuTitresimRequest request);
        GurultuTitresimResponse GetGurultuTitresimler(GurultuTitresimRequest request);
        /// <summary>
        /// Same filter parameters in the same order as GetGurultuTitresimlerFiltreli, minus
        /// pageNumber.
        /// </summary>
        GurultuTitresimExportResponse GetGurultuTitresimlerFiltreliExcel(GurultuTitresimRequest request, string iParametre, int iOlcumKapsami, int iOlcumNedeni, int iIl, int iGurultuStatusu, string iBaslangicTarihi, string iBitisTarihi);
        /// <summary>
        /// Yields GurultuTitresim entities directly rather than a GurultuTitresimResponse.
        /// </summary>
        Task<PagedList<GurultuTitresim>> GetGurultuTitresimlerFiltreli(GurultuTitresimRequest request, int pageNumber, string iParametre, int iOlcumKapsami, int iOlcumNedeni, int iIl, int iGurultuStatusu, string iBaslangicTarihi, string iBitisTarihi);
        GurultuTitresimKaynakBilgisiResponse GetGurultuTitresimKaynakBilgisi(GurultuTitresimKaynakBilgisiRequest request);
        GurultuTitresimOlcumBilgisiResponse GetGurultuTitresimKaynakOlcum(GurultuTitresimOlcumBilgisiRequest request);
        GurultuTitresimOlcumDegeriResponse AddGurultuTitresimOlcumDegeri(GurultuTitresimOlcumDegeriRequest request);
        GurultuTitresimResponse GurultuTitresimAdim1Detay(GurultuTitresimRequest request);
        GurultuTitresimResponse IptalBasvurusuIlMudurlugu(GurultuTitresimRequest request);
        BildirimResponse getOlcumAdet(GurultuTitresimRequest request);
        /// <summary>
        /// AddGurultuOlcumYeriParametresi and AddTitresimOlcumYeriParametresi share one request and
        /// one response type, so only the method chosen tells them apart.
        /// </summary>
        GurultuOlcumYeriParametresiResponse AddGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request);
        GurultuOlcumYeriParametresiResponse AddTitresimOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request);
        GurultuOlcumYeriParametresiResponse DeleteGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request);
        GurultuOlcumYeriParametresiResponse DeleteAllGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request);
        GurultuOlcumYeriParametresiResponse GetGurultuOlcumYeriParametresi(GurultuOlcumYeriParametresiRequest request);
        GurultuTitresimOlcumDegeriResponse GetOlcumDegeriMKPM(GurultuTitresimOlcumDegeriRequest request);
        GurultuTitresimOlcumDegeriResponse UpdateGurultuOlcumDegeri(GurultuTitresimOlcumDegeriRequest request);
        /// <summary>
        /// Shares its name with an IEmisyonService member but takes a GurultuTitresimRequest, so a
        /// class implementing both interfaces holds two overloads rather than one method.
        /// </summary>
        GurultuTitresimResponse UpdateEmisyonStatusu(GurultuTitresimRequest request);
    }
}
