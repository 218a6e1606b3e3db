/*
 * Declares the administration contract for Kullanici, Tesis, Sablon, Grup, GrupRolleri,
 * GrupKullanicilari, Rol, TabloParametresi, ParametreYetkiliKullanici, Yetki and LaboratuvarDuyuru
 * records. Most operations take one request object and return the matching response type, so
 * inputs and results travel in those models rather than as separate arguments. Six filter methods
 * are the exception: they are asynchronous, take a page number plus string filters, and return a
 * PagedList of data entities directly. The interface holds no state and fixes no call order; both
 * rest with implementations.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvaza.Contract
{
    public interface IAdministrationService
    {
        /// <summary>
        /// Delete returns a KullaniciResponse, so callers read the outcome from a response object,
        /// as they do with Add and Update.
        /// </summary>
        KullaniciResponse AddKullanici(KullaniciRequest request);
        KullaniciResponse UpdateKullanici(KullaniciRequest request);
        KullaniciResponse DeleteKullanici(KullaniciRequest request);
        /// <summary>
        /// GetKullanici, GetKullaniciById and GetKullanicilar all take KullaniciRequest, so that
        /// one request model carries the inputs for both single and list lookups.
        /// </summary>
        KullaniciResponse GetKullanici(KullaniciRequest request);
        KullaniciResponse GetKullaniciById(KullaniciRequest request);
        /// <summary>
        /// The email lookup uses the GirisRequest and GirisResponse pair instead of the Kullanici
        /// models.
        /// </summary>
        GirisResponse GetKullaniciByEmail(GirisRequest request);
        KullaniciResponse GetKullanicilar(KullaniciRequest request);
        /// <summary>
        /// Returns data entities rather than a response model; pageNumber picks the page and iAd is
        /// a string filter.
        /// </summary>
        Task<PagedList<Kullanici>> GetKullanicilarFiltre(KullaniciRequest request, int pageNumber, string iAd);
        ParametreYetkiliKullaniciResponse GetKullaniciParametreleri(ParametreYetkiliKullaniciRequest request);
        /// <summary>
        /// Takes a decimal identifier and returns CurrentUser directly; this and GetYetkilerDistinc
        /// are the only two members that return neither a Response nor a paged result.
        /// </summary>
        CurrentUser GetCurrentUser(decimal fbsKullaniciId);
        /// <summary>
        /// Tesis has a single AddOrUpdate entry point instead of separate Add and Update methods,
        /// and TabloParametresi uses the same shape.
        /// </summary>
        TesisResponse AddOrUpdateTesis(TesisRequest request);
        TesisResponse GetTesisler(TesisRequest request);
        SablonResponse GetSablonlar(SablonRequest request);
        SablonResponse GetSablon(SablonRequest request);
        SablonResponse UpdateSablon(SablonRequest request);
        GrupResponse AddGrup(GrupRequest request);
        GrupResponse UpdateGrup(GrupRequest request);
        GrupResponse DeleteGrup(GrupRequest request);
        GrupResponse GetGrup(GrupRequest request);
        GrupResponse GetGruplar(GrupRequest request);
        GrupResponse GetGruplarKomisyon(GrupRequest request);
        /// <summary>
        /// These three lookups are declared among the group operations but use
        /// GrupKullanicilariRequest and GrupKullanicilariResponse, not the Grup models.
        /// </summary>
        GrupKullanicilariResponse GetDosyaSorumlusu(GrupKullanicilariRequest request);
        GrupKullanicilariResponse GetNumuneAnalizSorumlusu(GrupKullanicilariRequest request);
        GrupKullanicilariResponse GetNumuneAlmaSorumlusu(GrupKullanicilariRequest request);
        Task<PagedList<Grup>> GetGruplarFiltre(GrupRequest request, int pageNumber, string iAd);
        GrupRolleriResponse AddGrupRolleri(GrupRolleriRequest request);
        GrupRolleriResponse UpdateGrupRolleri(GrupRolleriRequest request);
        GrupRolleriResponse DeleteGrupRolleri(GrupRolleriRequest request);
        GrupRolleriResponse GetGrupRolleri(GrupRolleriRequest request);
        /// <summary>
        /// GetGrupRolleri and GetGrupRoller differ by one suffix yet share request and response
        /// types; GetGrupKullanicilari and GetGrupKullanicilar form the same kind of pair.
        /// </summary>
        GrupRolleriResponse GetGrupRoller(GrupRolleriRequest request);
        GrupKullanicilariResponse AddGrupKullanicilari(GrupKullanicilariRequest request);
        GrupKullanicilariResponse UpdateGrupKullanicilari(GrupKullanicilariRequest request);
        GrupKullanicilariResponse DeleteGrupKullanicilari(GrupKullanicilariRequest request);
        GrupKullanicilariResponse GetGrupKullanicilari(GrupKullanicilariRequest request);
        GrupKullanicilariResponse GetGrupKullanicilar(GrupKullanicilariRequest request);
        GrupKullanicilariResponse GetMobilUser(GrupKullanicilariRequest request);
        Task<PagedList<GrupKullanicilari>> GetGrupKullanicilarFiltre(GrupKullanicilariRequest request, int pageNumber, string iKullanici);
        RolResponse AddRol(RolRequest request);
        RolResponse UpdateRol(RolRequest request);
        RolResponse DeleteRol(RolRequest request);
        RolResponse GetRol(RolRequest request);
        RolResponse GetRoller(RolRequest request);
        TabloParametresiResponse AddOrUpdateTabloParametresi(TabloParametresiRequest request);
        TabloParametresiResponse GetTabloParametresi(TabloParametresiRequest request);
        TabloParametresiResponse GetTabloParametreleri(TabloParametresiRequest request);
        TabloParametresiResponse GetTabloParametreleriByMevzuatUid(TabloParametresiRequest request);
        /// <summary>
        /// The LabTabloParametresi operations, including GetTabloBilgileri and
        /// DeleteLabTabloParametresi below, use their own request and response pair, separate from
        /// TabloParametresi.
        /// </summary>
        LabTabloParametresiResponse GetLabTabloParametreleri(LabTabloParametresiRequest request);
        ParametreYetkiliKullaniciResponse AddParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request);
        ParametreYetkiliKullaniciResponse GetParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request);
        ParametreYetkiliKullaniciResponse GetParametreYetkiliKullanicilari(ParametreYetkiliKullaniciRequest request);
        ParametreYetkiliKullaniciResponse DeleteParametreYetkiliKullanici(ParametreYetkiliKullaniciRequest request);
        LabTabloParametresiResponse GetTabloBilgileri(LabTabloParametresiRequest request);
        TabloParametresiResponse GetTablolar(TabloParametresiRequest request);
        LabTabloParametresiResponse DeleteLabTabloParametresi(LabTabloParametresiRequest request);
        /// <summary>
        /// Takes two string filters, iMevzuat and iTabloAdi, after the page number.
        /// </summary>
        Task<PagedList<TabloParametresi>> GetTabloParametreleriFiltre(TabloParametresiRequest request, int pageNumber, string iMevzuat, string iTabloAdi);
        Task<PagedList<ParametreYetkiliKullanici>> GetParametreYetkiliKullanicilariFiltreli(ParametreYetkiliKullaniciRequest request, int pageNumber, string iKullaniciAdiSoyadi, string iParametre);
        YetkiResponse AddYetki(YetkiRequest request);
        YetkiResponse UpdateYetki(YetkiRequest request);
        YetkiResponse DeleteYetki(YetkiRequest request);
        YetkiResponse GetYetki(YetkiRequest request);
        YetkiResponse GetYetkiler(YetkiRequest request);
        /// <summary>
        /// Returns a List of KeyValue pairs instead of a YetkiResponse.
        /// </summary>
        List<KeyValue> GetYetkilerDistinc(YetkiRequest request);
        Task<PagedList<Yetki>> GetYetkilerFiltre(YetkiRequest request, int pageNumber, string iGrup);
        /// <summary>
        /// YetkiVarmi and LaboratuvarDuyuruVarmi return full response models rather than a bool.
        /// </summary>
        YetkiResponse YetkiVarmi(YetkiRequest request);
        LaboratuvarDuyuruResponse AddLaboratuvarDuyuru(LaboratuvarDuyuruRequest request);
        LaboratuvarDuyuruResponse DeleteLaboratuvarDuyuru(LaboratuvarDuyuruRequest request);
        LaboratuvarDuyuruResponse GetLaboratuvarDuyuru(LaboratuvarDuyuruRequest request);
        LaboratuvarDuyuruResponse GetLaboratuvarDuyurulari(LaboratuvarDuyuruRequest request);
        LaboratuvarDuyuruResponse UpdateLaboratuvarDuyuru(LaboratuvarDuyuruRequest request);
        LaboratuvarDuyuruResponse LaboratuvarDuyuruVarmi(LaboratuvarDuyuruRequest request);

    }
}
