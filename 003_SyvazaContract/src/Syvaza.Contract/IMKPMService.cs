/*
 * Declares the service contract for the Mevzuat, Kapsam, Parametre and Metot records and the MKPM
 * entries built from them. Each of those four groups follows the same pattern: add, update, delete
 * and get one or many. Each also has a Varmi existence check that returns its response type, not a
 * bool. Parametre, Metot and MKPM additionally have paged Task<PagedList<T>> queries taking a
 * pageNumber and a searchString. MKPM has no delete member here.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
  public interface IMKPMService
  {
    MevzuatResponse AddMevzuat(MevzuatRequest request);
    MevzuatResponse UpdateMevzuat(MevzuatRequest request);
    MevzuatResponse DeleteMevzuat(MevzuatRequest request);
    MevzuatResponse GetMevzuat(MevzuatRequest request);
    MevzuatResponse GetMevzuatlar(MevzuatRequest request);
    MevzuatResponse MevzuatVarmi(MevzuatRequest request);

    KapsamResponse AddKapsam(KapsamRequest request);
    KapsamResponse UpdateKapsam(KapsamRequest request);
    KapsamResponse DeleteKapsam(KapsamRequest request);
    KapsamResponse GetKapsam(KapsamRequest request);
    KapsamResponse GetKapsamlar(KapsamRequest request);
    /// <summary>
    /// GetMKPMKapsamlar, GetMKPMParametreler and GetMKPMMetotlar are separate from the plain list
    /// getters but share their request and response types.
    /// </summary>
    KapsamResponse GetMKPMKapsamlar(KapsamRequest request);
    KapsamResponse KapsamVarmi(KapsamRequest request);

    ParametreResponse AddParametre(ParametreRequest request);
    ParametreResponse UpdateParametre(ParametreRequest request);
    ParametreResponse DeleteParametre(ParametreRequest request);
    ParametreResponse GetParametre(ParametreRequest request);
    ParametreResponse GetParametreler(ParametreRequest request);
    ParametreResponse GetMKPMParametreler(ParametreRequest request);
    ParametreResponse ParametreVarmi(ParametreRequest request);
    Task<PagedList<Parametre>> GetParametrelerFiltre(ParametreRequest request, int pageNumber, string searchString);

    MetotResponse AddMetot(MetotRequest request);
    MetotResponse UpdateMetot(MetotRequest request);
    MetotResponse DeleteMetot(MetotRequest request);
    MetotResponse GetMetot(MetotRequest request);
    MetotResponse GetMetotlar(MetotRequest request);
    MetotResponse GetMetotNumarasi(MetotRequest request);
    MetotResponse GetMKPMMetotlar(MetotRequest request);
    MetotResponse MetotVarmi(MetotRequest request);
    Task<PagedList<Metot>> GetMetotlarFiltre(MetotRequest request, int pageNumber, string searchString);

    MKPMResponse AddMKPM(MKPMRequest request);
    MKPMResponse UpdateMKPM(MKPMRequest request);
    MKPMResponse GetMKPM(MKPMRequest request);
    MKPMResponse GetMkpmler(MKPMRequest request);
    MKPMResponse MKPMVarmi(MKPMRequest request);
    /// <summary>
    /// The paged MKPM list filters by searchString plus the iMevzuat, iKapsam, iParametre and
    /// iMetot strings. GetMkpmListesiExcel takes the same filters without pageNumber.
    /// </summary>
    Task<PagedList<MKPM>> GetMkpmListesi(MKPMRequest request, int pageNumber, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot);

    List<KeyValue> GetAnalizKapsam(MKPMRequest request);

    /// <summary>
    /// Returns a PagedKeyValue rather than a PagedList of entities.
    /// </summary>
    PagedKeyValue GetMkpmlerForBasvuru(MKPMRequest request);
    MkpmExportResponse GetMkpmListesiExcel(MKPMRequest request, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot);
    
  }
}
