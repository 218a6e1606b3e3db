/*
 * Declares the analysis contract in groups for AnalizLaboratuvar, AnalizOlcum and AnalizYeterlik,
 * plus GetVarsayilanMetot and getAnalizAdet. As in the administration contract, most calls
 * exchange a request model for a response model, while the paged listing and statistics methods
 * are asynchronous and return a PagedList of entities.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IAnalizService
    {
        AnalizLaboratuvarResponse AddAnalizLaboratuvar(AnalizLaboratuvarRequest request);
        AnalizLaboratuvarResponse UpdateAnalizLaboratuvar(AnalizLaboratuvarRequest request);
        AnalizLaboratuvarResponse DeleteAnalizLaboratuvar(AnalizLaboratuvarRequest request);
        AnalizLaboratuvarResponse GetAnalizLaboratuvar(AnalizLaboratuvarRequest request);
        AnalizLaboratuvarResponse GetAnalizLaboratuvarlar(AnalizLaboratuvarRequest request);
        Task<PagedList<AnalizLaboratuvar>> GetAnalizLaboratuvarlarFiltreli(AnalizLaboratuvarRequest request, int pageNumber, string iTeslimAlanPersonel, bool iYetkiliParametrelerim, int iNumuneCinsi);
        /// <summary>
        /// Has exactly the same parameter list as GetAnalizLaboratuvarlarFiltreli, so at the
        /// contract level the two differ only by name.
        /// </summary>
        Task<PagedList<AnalizLaboratuvar>> GetAnalizLaboratuvarlarYetkiliAnalizler(AnalizLaboratuvarRequest request, int pageNumber, string iTeslimAlanPersonel, bool iYetkiliParametrelerim, int iNumuneCinsi);
        AnalizLaboratuvarBelgeParametresiResponse GetParametreler(AnalizLaboratuvarBelgeParametresiRequest request);
        AnalizLaboratuvarResponse GetRaporlama(AnalizLaboratuvarRequest request);
        AnalizLaboratuvarResponse Raporlama(AnalizLaboratuvarRequest request);
        /// <summary>
        /// Takes a ParametreYetkiliKullaniciRequest yet returns the same
        /// AnalizLaboratuvarBelgeParametresiResponse that GetParametreler returns.
        /// </summary>
        AnalizLaboratuvarBelgeParametresiResponse GetYetkiliParametre(ParametreYetkiliKullaniciRequest request);
        /// <summary>
        /// Dates arrive as strings (iLabUlasmaTarihBaslangic, iLabUlasmaTarihBitis) and identifiers
        /// as ints, so parsing and the handling of empty values rest with the implementation.
        /// </summary>
        Task<PagedList<AnalizLaboratuvar>> GetIstatistik(AnalizLaboratuvarRequest request, int pageNumber, string iParametre, string iMobilNumune, string iTablo, string iMevzuat, string iNumuneyiTeslimAlanPersonel, string iLabUlasmaTarihBaslangic, string iLabUlasmaTarihBitis, int iTesis, int iIlMudurlugu, int iNumuneCinsi, int iNumuneninAlinisAmaci);

        /// <summary>
        /// Measurements offer AddOrUpdateAnalizOlcum alongside a separate UpdateAnalizOlcum.
        /// </summary>
        AnalizOlcumResponse AddOrUpdateAnalizOlcum(AnalizOlcumRequest request);
        AnalizOlcumResponse UpdateAnalizOlcum(AnalizOlcumRequest request);
        AnalizOlcumResponse DeleteAnalizOlcum(AnalizOlcumRequest request);
        AnalizOlcumResponse GetAnalizOlcumDetay(AnalizOlcumRequest request);
        AnalizOlcumResponse GetAnalizOlcum(AnalizOlcumRequest request);
        AnalizOlcumResponse GetAnalizOlcumler(AnalizOlcumRequest request);
        AnalizOlcumBelgeParametresiResponse GetAnalizOlcumBelgeParametresi(AnalizOlcumBelgeParametresiRequest request);
        /// <summary>
        /// The Excel export is synchronous and shares the same eight filter parameters, in the same
        /// order, with GetAnalizOlcumlerFiltreli below, but takes no page number.
        /// </summary>
        AnalizOlcumExportResponse GetAnalizOlcumlerExcel(AnalizOlcumRequest request, string iLaboratuvar, string iTaseronLaboratuvar, string iKapsam, string iParametre, string iBaslangicTarihi, string iBitisTarihi, int iTesis, int iRaporSonucu);
        Task<PagedList<AnalizOlcum>> GetAnalizOlcumlerFiltreli(AnalizOlcumRequest request, int pageNumber, string iLaboratuvar, string iTaseronLaboratuvar, string iKapsam, string iParametre, string iBaslangicTarihi, string iBitisTarihi, int iTesis, int iRaporSonucu);

        AnalizYeterlikResponse AddAnalizYeterlik(AnalizYeterlikRequest request);
        AnalizYeterlikResponse UpdateAnalizYeterlik(AnalizYeterlikRequest request);
        AnalizYeterlikResponse DeleteAnalizYeterlik(AnalizYeterlikRequest request);
        AnalizYeterlikResponse GetAnalizYeterlik(AnalizYeterlikRequest request);
        AnalizYeterlikResponse GetAnalizYeterlikler(AnalizYeterlikRequest request);

        ParametreResponse GetVarsayilanMetot(ParametreRequest request);

        /// <summary>
        /// Unlike the other members, this one starts with a lowercase letter, and it returns a
        /// BildirimResponse from an AnalizYeterlikRequest.
        /// </summary>
        BildirimResponse getAnalizAdet(AnalizYeterlikRequest request);
    }
}
