/*
 * Declares the Bildirim contract: the Bildirim members take BildirimRequest and return
 * BildirimResponse, and the BildirimGrubu members use their own request and response pair. One
 * filtered query is asynchronous and returns a PagedList of Bildirim entities.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IBildirimService
    {
        BildirimResponse AddBildirim(BildirimRequest request);

        BildirimResponse GetBildirimler(BildirimRequest request);
        BildirimResponse GetAdet(BildirimRequest request);

        BildirimResponse GetBildirimlerLayout(BildirimRequest request); 

        BildirimResponse TumunuOku(BildirimRequest request);
        BildirimResponse OkunduOlarakIsaretle(BildirimRequest request);
        BildirimResponse OkunmadiOlarakIsaretle(BildirimRequest request);

        BildirimGrubuResponse AddBildirimGrubu(BildirimGrubuRequest request);
        BildirimGrubuResponse DeleteBildirimGrubu(BildirimGrubuRequest request);

        BildirimGrubuResponse GetBildirimGrubu(BildirimGrubuRequest request);
        BildirimGrubuResponse GetBildirimGruplari(BildirimGrubuRequest request);
        BildirimGrubuResponse BildirimGrubuVarmi(BildirimGrubuRequest request);

        /// <summary>
        /// Unlike the other members, takes a page number and an int iBildirimTipi filter and
        /// returns entities directly in a PagedList instead of a response wrapper.
        /// </summary>
        Task<PagedList<Bildirim>> GetBildirimlerFiltreli(BildirimRequest request, int pageNumber, int iBildirimTipi);

    }
}
