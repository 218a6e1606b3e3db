/*
 * Declares the service contract for Laboratuvar records and the items hung under them: Personeli,
 * Cihazi, IsbirligiParametresi, dosya uploads, MKPM tables and Excel exports. Most members take a
 * request model from Syvaza.Contract.Models.Request and return a response model synchronously.
 * Members that page results instead return Task<PagedList<T>> of Syvaza.Data.Entity types and take
 * a pageNumber plus loose filter arguments. Several of these have an Excel twin that takes the
 * same filters without pageNumber. Members returning List<KeyValue> give plain key/value lists
 * rather than a response wrapper.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
  /// <summary>
  /// Implementations must provide every member below. Members with the same name must differ in
  /// parameter types, as with the two GetLaboratuvarBelgeParametresi overloads.
  /// </summary>
  public interface ILaboratuvarService
  {
    LaboratuvarResponse AddLaboratuvar(LaboratuvarRequest request);
    LaboratuvarResponse UpdateLaboratuvar(LaboratuvarRequest request);
    LaboratuvarResponse DeleteLaboratuvar(LaboratuvarRequest request);
    LaboratuvarResponse GetLaboratuvar(LaboratuvarRequest request);
    LaboratuvarResponse GetCurrentLaboratuvarByTesisId(LaboratuvarRequest request);
    LaboratuvarResponse GetLaboratuvarlar(LaboratuvarRequest request);
    /// <summary>
    /// This paged query takes no pageNumber argument, unlike GetLaboratuvarlarFiltreli. Whatever
    /// page it returns is decided by the request alone.
    /// </summary>
    Task<PagedList<Laboratuvar>> GetGecmisLaboratuvarlar(LaboratuvarRequest request);
    /// <summary>
    /// The DetayAdim1 to DetayAdim7 getters each take their own request type. Steps 1 and 2 return
    /// LaboratuvarResponse, steps 3 to 5 return step-specific responses, and steps 6 and 7 reuse
    /// the Personeli and Cihazi response types declared further down.
    /// </summary>
    LaboratuvarResponse GetLaboratuvarDetayAdim1(LaboratuvarDetayAdim1Request request);
    LaboratuvarResponse GetLaboratuvarDetayAdim2(LaboratuvarDetayAdim2Request request);
    /// <summary>
    /// Step 2 is the only DetayAdim step with an update member here. It reuses the step-2 request
    /// and returns the general LaboratuvarResponse.
    /// </summary>
    LaboratuvarResponse UpdateLaboratuvarDetayAdim2(LaboratuvarDetayAdim2Request request);
    LaboratuvarDetayAdim3Response GetLaboratuvarDetayAdim3(LaboratuvarDetayAdim3Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarDetayAdim4(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarDetayAdim5(LaboratuvarDetayAdim5Request request);
    LaboratuvarPersoneliResponse GetLaboratuvarDetayAdim6(LaboratuvarPersoneliRequest request);
    LaboratuvarCihaziResponse GetLaboratuvarDetayAdim7(LaboratuvarCihaziRequest request);

    /// <summary>
    /// Every IsbirligiParametresi member, add, update, delete and both getters, shares the step-5
    /// request and response types.
    /// </summary>
    LaboratuvarDetayAdim5Response AddLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response UpdateLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response DeleteLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiParametresi(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiParametreleri(LaboratuvarDetayAdim5Request request);

    /// <summary>
    /// Both AddOrUpdateLaboratuvarPersoneli and a separate UpdateLaboratuvarPersoneli exist, so an
    /// implementation must supply both.
    /// </summary>
    LaboratuvarPersoneliResponse AddOrUpdateLaboratuvarPersoneli(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliResponse UpdateLaboratuvarPersoneli(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliResponse DeleteLaboratuvarPersoneli(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliResponse GetLaboratuvarPersoneli(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliResponse GetLaboratuvarPersonelleri(LaboratuvarPersoneliRequest request);
    /// <summary>
    /// The check returns a full response model, not a bool, so callers read the result from that
    /// response.
    /// </summary>
    LaboratuvarPersoneliResponse TCNoVarmi(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliResponse GetIrtibatKurulacakLabPersonelleri(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliGoreviResponse GetLaboratuvarPersoneliGorevi(LaboratuvarPersoneliGoreviRequest request);
    LaboratuvarPersoneliUnvaniResponse GetLaboratuvarPersoneliUnvani(LaboratuvarPersoneliUnvaniRequest request);

    /// <summary>
    /// UpdateLaboratuvarDosyasi and AddLaboratuvarDosyasi both take the step-3 request but return
    /// LaboratuvarResponse, not the step-3 response.
    /// </summary>
    LaboratuvarResponse UpdateLaboratuvarDosyasi(LaboratuvarDetayAdim3Request request);

    /// <summary>
    /// These four lists share names with the iMevzuat, iKapsam, iParametre and iMetot string
    /// filters that the paged and Excel members take.
    /// </summary>
    List<KeyValue> GetLaboratuvarMevzuatlar(LaboratuvarRequest request);
    List<KeyValue> GetLaboratuvarKapsamlar(LaboratuvarRequest request);
    List<KeyValue> GetLaboratuvarParametreler(LaboratuvarRequest request);
    List<KeyValue> GetLaboratuvarMetotlar(LaboratuvarRequest request);
    /// <summary>
    /// This overload is paged and filtered, with the filters passed as strings. The overload taking
    /// LaboratuvarDetayAdim4Request returns a response model instead.
    /// </summary>
    Task<PagedList<LaboratuvarBelgeParametresi>> GetLaboratuvarBelgeParametresi(LaboratuvarRequest request, int pageNumber, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot);

    LaboratuvarCihaziResponse AddLaboratuvarCihazi(LaboratuvarCihaziRequest request);
    LaboratuvarCihaziResponse UpdateLaboratuvarCihazi(LaboratuvarCihaziRequest request);
    LaboratuvarCihaziResponse DeleteLaboratuvarCihazi(LaboratuvarCihaziRequest request);
    LaboratuvarCihaziResponse GetLaboratuvarCihazi(LaboratuvarCihaziRequest request);
    LaboratuvarCihaziResponse GetLaboratuvarCihazlari(LaboratuvarCihaziRequest request);
    /// <summary>
    /// This check, like TCNoVarmi, returns a response model rather than a bool.
    /// </summary>
    LaboratuvarCihaziResponse CihazSeriNoVarmi(LaboratuvarCihaziRequest request);
    LaboratuvarParametreCihaziResponse GetParametreCihazlari(LaboratuvarParametreCihaziRequest request);


    LaboratuvarResponse AddLaboratuvarDosyasi(LaboratuvarDetayAdim3Request request);

    /// <summary>
    /// Returns a bare string rather than a response model, as does
    /// AddLaboratuvarIsbirligiParametresiKontrol, so callers must interpret the text.
    /// </summary>
    string AddLaboratuvarIsbirligiParametresiKontrolCount(LaboratuvarDetayAdim5Request request);
    /// <summary>
    /// This is the Excel counterpart of the paged GetLaboratuvarBelgeParametresi overload, with the
    /// same filters and no pageNumber.
    /// </summary>
    LaboratuvarDetayAdim4ExportResponse GetLaboratuvarBelgeParametresiExcel(LaboratuvarRequest request, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot);
    /// <summary>
    /// This is the Excel counterpart of GetLaboratuvarlarFiltreli, with matching filters. Dates
    /// arrive as strings, and iIl is an int.
    /// </summary>
    LaboratuvarExportResponse GetLaboratuvarlarFiltreliExcel(LaboratuvarRequest request, string iMevzuat, string iKapsam, string iParametre, string iMetot, string iBaslangicTarihi, string iBitisTarihi, int iIl, string iDosyaSorumlusu);
    /// <summary>
    /// This is the Excel counterpart of GetYurtdisiIsbirligiLaboratuvarlar. It takes only the
    /// request.
    /// </summary>
    LaboratuvarIsbirligiParametresiExportResponse GetYurtdisiIsbirligiLaboratuvarlarExcel(LaboratuvarRequest request);
    /// <summary>
    /// Unlike the other Excel members, this one and GetCihazlarExcel and GetPersonellerExcel still
    /// take a pageNumber, alongside the filters of their paged twins.
    /// </summary>
    LaboratuvarExportResponse GetIsbirligiLaboratuvarlarExcel(LaboratuvarRequest request, int pageNumber, int iIsbirligiSorgulamaTuru);
    LaboratuvarCihaziExportResponse GetCihazlarExcel(LaboratuvarCihaziRequest request, int pageNumber, string iLaboratuvar, string iCihazAdi, string iMarka, string iSeriNumarasi, bool iAktif);
    /// <summary>
    /// iAktif is an int here and in GetPersoneller, while the Cihaz filters take iAktif as a bool.
    /// </summary>
    LaboratuvarPersoneliExportResponse GetPersonellerExcel(LaboratuvarPersoneliRequest request, int pageNumber, string iTcNo, string iLaboratuvar, bool iSertifikali, int iUnvan, int iGorev, int iAktif);
    Task<PagedList<LaboratuvarCihazi>> GetCihazlar(LaboratuvarCihaziRequest request, int pageNumber, string iLaboratuvar, string iCihazAdi, string iMarka, string iSeriNumarasi, bool iAktif);
    LaboratuvarDetayAdim5Response GetIsbirligiMKPMTable(LaboratuvarDetayAdim5Request request);
    Task<PagedList<LaboratuvarPersoneli>> GetPersoneller(LaboratuvarPersoneliRequest request, int pageNumber, string iTcNo, string iLaboratuvar, bool iSertifikali, int iUnvan, int iGorev, int iAktif);
    Task<PagedList<Laboratuvar>> GetIsbirligiLaboratuvarlar(LaboratuvarRequest request, int pageNumber, int iIsbirligiSorgulamaTuru);

    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMandIsbirligi(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPM(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableAnalizOlcum(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiTableAnalizOlcum(LaboratuvarDetayAdim5Request request);    
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiSelectlistMKPM(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTable(LaboratuvarDetayAdim4Request request);

    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMSelectList(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarBelgeParametresi(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarParametreByKapsam(LaboratuvarDetayAdim4Request request);
    List<KeyValue> GetLaboratuvarKapsam(LaboratuvarDetayAdim4Request request);
    LaboratuvarResponse AddLaboratuvarParametreCihazi(LaboratuvarDetayAdim4Request request);
    string AddLaboratuvarIsbirligiParametresiKontrol(LaboratuvarDetayAdim5Request request);
    LaboratuvarResponse GetCurrentLaboratuvar(LaboratuvarRequest request);

    AnalizLaboratuvarBelgeParametresiResponse GetAnalizLaboratuvarMKPMTable(AnalizLaboratuvarBelgeParametresiRequest request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPM(LaboratuvarDetayAdim5Request request);
    PersonelSertifikaResponse AddPersonelSertifikaDosya(PersonelSertifikaRequest request);
    PersonelEgitimResponse AddPersonelEgitimDosya(PersonelEgitimRequest request);
    PersonelSGKBelgeleriResponse AddPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request);
    PersonelSGKBelgeleriResponse GetPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request);

    /// <summary>
    /// The ForEmisyon, ForGurultu and ForImisyon members come as three parallel variants. There is
    /// one set for the step-4 MKPM table and one for the step-5 Isbirligi MKPM list.
    /// </summary>
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForEmisyon(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForGurultu(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForImisyon(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForEmisyon(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForGurultu(LaboratuvarDetayAdim5Request request);
    LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForImisyon(LaboratuvarDetayAdim5Request request);
    GecmisBelgelerResponse AddGecmisBelgeler(GecmisBelgelerRequest request);

    PersonelSertifikaResponse GetPersonelSertifikaDosya(PersonelSertifikaRequest request);
    PersonelEgitimResponse GetPersonelEgitimDosya(PersonelEgitimRequest request);

    /// <summary>
    /// Returns BildirimResponse, the same type as getNobetAdet and getNumuneAdet in the other
    /// contracts.
    /// </summary>
    BildirimResponse getLaboratuvarAdet(LaboratuvarRequest request);
    LaboratuvarDetayAdim4Response MKPMKontrol(LaboratuvarDetayAdim4Request request);
    LaboratuvarDetayAdim5Response GetMkpmIsbirligi(LaboratuvarDetayAdim5Request request);
    Task<PagedList<Laboratuvar>> GetLaboratuvarlarFiltreli(LaboratuvarRequest request, int pageNumber, string iMevzuat, string iKapsam, string iParametre, string iMetot, string iBaslangicTarihi, string iBitisTarihi, int iIl, string iDosyaSorumlusu);
    Task<PagedList<LaboratuvarIsbirligiParametresi>> GetYurtdisiIsbirligiLaboratuvarlar(LaboratuvarRequest request, int pageNumber);

    List<KeyValue> GetYetkiliLaboratuvarPersonelleri(LaboratuvarPersoneliRequest request);
    LaboratuvarPersoneliGoreviResponse GetEmisyonLaboratuvarPersoneliGorevleri(LaboratuvarPersoneliGoreviRequest request);
    LaboratuvarPersoneliGoreviResponse GetImisyonLaboratuvarPersoneliGorevleri(LaboratuvarPersoneliGoreviRequest request);
    LaboratuvarPersoneliGoreviResponse GetGurultuLaboratuvarPersoneliGorevleri(LaboratuvarPersoneliGoreviRequest request);
    /// <summary>
    /// This is the only member here that takes the plain BaseRequest.
    /// </summary>
    List<KeyValue> GetLaboratuvarlarByMKPM(BaseRequest request);
    /// <summary>
    /// Takes a LaboratuvarRequest but answers with a Personeli response.
    /// </summary>
    LaboratuvarPersoneliResponse GetLaboratuvarPersoneliKaliteMuduru(LaboratuvarRequest request);
  }
}
