/*
 * Declares the service contract for Numune records. Step 1 is created by AddNumuneAdim1 or
 * AddNumuneAdim1Revize from a NumuneRequest. Step 2 goes through NumuneBilgisiRequest instead. The
 * listing is paged and filtered by date strings, a search string, a status and a cins. Separate
 * members read and delete YerindeBakilanParametre data and read belge parametreleri.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
  public interface INumuneService
  {
    NumuneResponse AddNumuneAdim1(NumuneRequest request);
    NumuneResponse AddNumuneAdim1Revize(NumuneRequest request);
    NumuneResponse UpdateNumune(NumuneRequest request);
    NumuneResponse DeleteNumune(NumuneRequest request);
    NumuneResponse GetNumune(NumuneRequest request);
    /// <summary>
    /// iBaslangicTarihi and iBitisTarihi are passed as strings, so any date parsing happens in the
    /// implementation.
    /// </summary>
    Task<PagedList<Numune>> GetNumuneler(NumuneRequest request, int pageNumber, string iBaslangicTarihi, string iBitisTarihi, string searchString, int iNumuneStatusu, int iNumuneCinsi);

    NumuneResponse AddNumuneAdim2(NumuneBilgisiRequest request);
    NumuneResponse GetNumuneAdim2Detay(NumuneBilgisiRequest request);
    NumuneYerindeBakilanParametreResponse GetNumuneYerindeBakilanParametreler(NumuneYerindeBakilanParametreRequest request);

    NumuneBelgeParametresiResponse GetNumuneBelgeParametreleri(NumuneBelgeParametresiRequest request);

    BildirimResponse getNumuneAdet(NumuneRequest request);

    NumuneYerindeBakilanParametreResponse DeleteYerindeBakilanParametreler(NumuneYerindeBakilanParametreRequest request);
  }
}
