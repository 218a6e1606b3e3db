/*
 * Declares the Basvuru service contract: most members take a request model from Models.Request and
 * return a response wrapper from Models.Response. The exceptions are two filtered, paged queries
 * that return Task<PagedList<...>> of Syvaza.Data.Entity types, a bool check, two string-returning
 * checks and several List<KeyValue> lookups. Filter values, including date bounds, are passed as
 * plain strings, and type and status filters as int codes. Related members are grouped by the
 * request model they share, so a caller picks the request subtype that matches the operation.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;


namespace Syvaza.Contract
{
    /// <summary>
    /// Many request models are shared across members. For example,
    /// BasvuruYeterlikLaboratuvarCihaziRequest is taken by six members
    /// (AddYeterlikLaboratuvarCihazi, DeleteYeterlikLaboratuvarCihazi, GetBasvuruLaboratuvarCihazi,
    /// CihazSeriNoVarmi, DeleteBasvuruLaboratuvarCihazi and GetBasvuruLaboratuvarCihazlari), so a
    /// change to that model touches all of them.
    /// </summary>
    public interface IBasvuruService
    {
        BasvuruResponse GetBasvuruYeterlik(BasvuruRequest request);
        /// <summary>
        /// Takes the same six string filters as the paged GetBasvuruBelgeParametresi overload but
        /// no page number, so when a filter is added the two signatures have to be changed
        /// together.
        /// </summary>
        BelgeParametresiExportResponse GetBasvuruBelgeParametresiExcel(BasvuruYeterlikBelgeParametresiRequest request, string iSearchString, string iMevzuat, string iKapsam, string iParametre, string iMetotNumarasi, string iMetot);
        /// <summary>
        /// Mirrors the filters of the paged GetBasvurular query except that it has neither an
        /// iAdayLaboratuvar parameter nor a page number. Dates arrive as strings, while
        /// iBasvuruTipi and iBasvuruStatusu are int codes.
        /// </summary>
        BasvuruExportResponse GetBasvurularExcel(BasvuruRequest request, string iDosyaSorumlusu, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iBasvuruTipi, int iBasvuruStatusu);
        BasvuruYeterlikParametreCihaziResponse GetParametreCihazlari(BasvuruYeterlikParametreCihaziRequest request);
        BasvuruResponse AddOrUpdateBelgeYenileme(BasvuruBelgeYenilemeRequest request);
        BasvuruResponse AddOrUpdateKapsamDuzenleme(BasvuruKapsamDuzenlemeRequest request);
        BasvuruYeterlikBelgeParametresiResponse GetBasvuruEklenecekBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request);
        BasvuruYeterlikCikarilacakBelgeParametreleriResponse GetBasvuruCikarilacakBelgeParametresi(BasvuruYeterlikCikarilacakBelgeParametresiRequest request);
        BasvuruResponse AddOrUpdateAdresDegisikligi(BasvuruAdresDegisikligiRequest request);
        BasvuruResponse AddOrUpdateUnvanDegisikligi(BasvuruUnvanDegisikligiRequest request);
        BasvuruResponse AddOrUpdateBelgeIptal(BasvuruBelgeIptalRequest request);
        BasvuruResponse AddOrUpdateBelgeAski(BasvuruBelgeAskiRequest request);
        BasvuruResponse AddOrUpdateKapsamAski(BasvuruKapsamAskiRequest request);


        BasvuruResponse UpdateBasvuru(BasvuruRequest request);
        BasvuruResponse GetBasvuruAdayLaboratuvar(BasvuruRequest request);

        BasvuruResponse AddYeterlikLaboratuvarBelgeDosyasi(BasvuruYeterlikLaboratuvarBelgesiRequest request);

        /// <summary>
        /// One of two GetBasvuruBelgeParametresi overloads. This one is asynchronous, takes a page
        /// number plus six string filters, and yields a PagedList of BasvuruBelgeParametresi
        /// entities. The synchronous overload further down takes only the request and returns a
        /// response wrapper instead.
        /// </summary>
        Task<PagedList<BasvuruBelgeParametresi>> GetBasvuruBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request, int pageNumber, string iSearchString, string iMevzuat, string iKapsam, string iParametre, string iMetotNumarasi, string iMetot);

        /// <summary>
        /// Accepts five filter strings and omits the MetotNumarasi filter that the paged query and
        /// the Excel export take, so its argument list cannot be passed through unchanged from
        /// theirs.
        /// </summary>
        BasvuruResponse DeleteToplamKayittanYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request, string searchString, string mevzuat, string kapsam, string parametre, string metot);

        BasvuruResponse UpdateBasvuruLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request);
        /// <summary>
        /// Returns a plain bool instead of a response wrapper, so a caller gets no message or
        /// payload from this check, only the yes or no value.
        /// </summary>
        bool AktifYeterlikBasvurusuVarMi(BasvuruRequest request);

        //Yeterlik Baþvurusu
        BasvuruResponse AddOrUptadeYeterlik(BasvuruYeterlikGenelBilgilerRequest request);

        BasvuruResponse AddOrUpdateAdresBilgisi(BasvuruYeterlikAdresBilgisiRequest request);

        BasvuruResponse AddYeterlikLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request);
        BasvuruResponse DeleteYeterlikLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request);

        BasvuruResponse AddYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request);
        BasvuruResponse UpdateYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request);
        BasvuruResponse DeleteYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request);
        BasvuruYeterlikBelgeParametresiResponse MKPMVarmi(BasvuruYeterlikBelgeParametresiRequest request);
        /// <summary>
        /// Takes the plural BasvuruYeterlikBelgeParametreleriRequest model rather than the singular
        /// one used by AddYeterlikBelgeParametresi; both return BasvuruResponse.
        /// </summary>
        BasvuruResponse AddYeterlikBelgeParametreleri(BasvuruYeterlikBelgeParametreleriRequest request);

        BelgeParamDeneyTalimatlariResponse AddBasvuruBelgeParametresiDeneyTalimatlariDosya(BelgeParamDeneyTalimatlariRequest request);
        BelgeParamOlcumBelirsizligiResponse AddBasvuruBelgeParametresiOlcumBelirsizligiDosya(BelgeParamOlcumBelirsizligiRequest request);
        BelgeParamDeneyTalimatlariResponse GetBelgeParamDeneyTalimatlariDosya(BelgeParamDeneyTalimatlariRequest request);
        BelgeParamOlcumBelirsizligiResponse GetBelgeParamOlcumBelirsizligiDosya(BelgeParamOlcumBelirsizligiRequest request);

        BelgeParamDeneyTalimatlariResponse UpdateBelgeParamDosyasi(BelgeParamDeneyTalimatlariRequest request);

        BasvuruResponse AddIsbirligiParametresi(BasvuruYeterlikIsbirligiParametresiRequest request);
        BasvuruResponse DeleteIsbirligiParametresi(BasvuruYeterlikIsbirligiParametresiRequest request);

        BasvuruResponse AddYeterlikLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request);
        BasvuruResponse DeleteYeterlikLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request);
        BasvuruYeterlikLaboratuvarPersoneliResponse GetBasvuruLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request);
        BasvuruLabPersoneliGoreviResponse GetBasvuruLaboratuvarPersoneliGorevi(BasvuruYeterlikLaboratuvarPersoneliGoreviRequest request);
        BasvuruLabPersoneliUnvaniResponse GetBasvuruLaboratuvarPersoneliUnvani(BasvuruYeterlikLaboratuvarPersoneliUnvaniRequest request);
        /// <summary>
        /// Uses the same PersonelSGKBelgeleriRequest and PersonelSGKBelgeleriResponse pair as
        /// AddPersonelSGKBelgeleriDosya, so a change to that model affects both the add and the
        /// update path.
        /// </summary>
        PersonelSGKBelgeleriResponse UpdatePersonelDosyasi(PersonelSGKBelgeleriRequest request);

        BasvuruResponse AddYeterlikLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request);
        BasvuruResponse DeleteYeterlikLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request);
        BasvuruYeterlikLaboratuvarCihaziResponse GetBasvuruLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request);


        /// <summary>
        /// Four members take BasvuruTamamlaRequest. These two return a bare string, while
        /// YeterlikTamamlaKontrol and YeterlikTamamla return BasvuruTamamlaResponse, so callers of
        /// these two receive no typed structure and must interpret the text themselves.
        /// </summary>
        string YeterlikTamamlaDosyaKontrol(BasvuruTamamlaRequest request);
        string YeterlikTamamlaGenelKontrol(BasvuruTamamlaRequest request);


        PersonelEgitimResponse AddPersonelEgitimDosya(PersonelEgitimRequest request);
        PersonelSertifikaResponse AddPersonelSertifikaDosya(PersonelSertifikaRequest request);
        PersonelSGKBelgeleriResponse AddPersonelSGKBelgeleriDosya(PersonelSGKBelgeleriRequest request);
        BasvuruYeterlikPersonelListesiResponse TCNoVarmi(BasvuruYeterlikLaboratuvarPersoneliRequest request);
        /// <summary>
        /// UnvanVarmi and UnvanVarmiBasvuru take different request models,
        /// BasvuruUnvanDegisikligiRequest and BasvuruYeterlikGenelBilgilerRequest respectively, yet
        /// both return LaboratuvarResponse rather than a Basvuru response.
        /// </summary>
        LaboratuvarResponse UnvanVarmi(BasvuruUnvanDegisikligiRequest request);
        LaboratuvarResponse UnvanVarmiBasvuru(BasvuruYeterlikGenelBilgilerRequest request);
        BasvuruYeterlikLaboratuvarCihaziResponse CihazSeriNoVarmi(BasvuruYeterlikLaboratuvarCihaziRequest request);

        BasvuruTamamlaResponse YeterlikTamamlaKontrol(BasvuruTamamlaRequest request);
        BasvuruTamamlaResponse YeterlikTamamla(BasvuruTamamlaRequest request);

        BasvuruResponse AddBelgeYenilemeMevcutOlmayan(BasvuruBelgeYenilemeRequest request);
        
        BasvuruResponse DeleteBasvuru(BasvuruRequest request);
        
        /// <summary>
        /// Shares its request type with DeleteYeterlikLaboratuvarDosyasi but returns
        /// BasvuruYeterlikLaboratuvarDosyalariResponse instead of BasvuruResponse. The same split
        /// holds for the Isbirligi, Personeli and Cihazi deletes that follow, so the two delete
        /// variants give callers different response shapes.
        /// </summary>
        BasvuruYeterlikLaboratuvarDosyalariResponse DeleteBasvuruLaboratuvarDosyasi(BasvuruYeterlikLaboratuvarDosyasiRequest request);
        
        BasvuruYeterlikIsBirligiParametreleriResponse DeleteBasvuruIsbirligiParametresi(BasvuruYeterlikIsbirligiParametresiRequest request);
        
        BasvuruYeterlikPersonelListesiResponse DeleteBasvuruLaboratuvarPersoneli(BasvuruYeterlikLaboratuvarPersoneliRequest request);
        
        BasvuruYeterlikLaboratuvarCihaziResponse DeleteBasvuruLaboratuvarCihazi(BasvuruYeterlikLaboratuvarCihaziRequest request);
        
        BasvuruYeterlikLaboratuvarCihaziResponse GetBasvuruLaboratuvarCihazlari(BasvuruYeterlikLaboratuvarCihaziRequest request);

        /// <summary>
        /// Synchronous overload of GetBasvuruBelgeParametresi with only the request model, no
        /// paging and no filter strings, returning the response wrapper rather than entities.
        /// </summary>
        BasvuruYeterlikBelgeParametresiResponse GetBasvuruBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request);
        
        BasvuruResponse GetBasvuru(BasvuruRequest request);
        
        /// <summary>
        /// Second asynchronous member; returns Basvuru entities for one page in a PagedList. It
        /// takes string date bounds, string filters including iAdayLaboratuvar, and int codes for
        /// iBasvuruTipi and iBasvuruStatusu.
        /// </summary>
        Task<PagedList<Basvuru>> GetBasvurular(BasvuruRequest request, int pageNumber, string iDosyaSorumlusu, string iLaboratuvar, string iAdayLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iBasvuruTipi, int iBasvuruStatusu);
        
        BasvuruYeterlikBelgeParametresiResponse GetBasvuruParametreByKapsam(BasvuruYeterlikBelgeParametresiRequest request);
        
        /// <summary>
        /// Returns a raw List&lt;KeyValue&gt; rather than a response wrapper. The same holds for
        /// the Mevzuat, Kapsam, Parametre, Metot and MetotNumarasi lookups below and for
        /// GetBasvurularByMKPM.
        /// </summary>
        List<KeyValue> GetBasvuruKapsam(BasvuruYeterlikBelgeParametresiRequest request);
        
        BasvuruResponse GetBasvuruNumarasi(BasvuruRequest request);
        
        BasvuruResponse GetBasvurudanDenetim(BasvuruRequest request);
        
        /// <summary>
        /// Returns BildirimResponse, the response type used by IBildirimService, rather than
        /// BasvuruResponse; getDenetimAdet in IDenetimService has the same shape.
        /// </summary>
        BildirimResponse getBasvuruAdet(BasvuruRequest request);
        
        List<KeyValue> GetBasvuruMevzuatlar(BasvuruRequest request);
        
        List<KeyValue> GetBasvuruKapsamlar(BasvuruRequest request);
        
        List<KeyValue> GetBasvuruParametreler(BasvuruRequest request);
        
        List<KeyValue> GetBasvuruMetotlar(BasvuruRequest request);
        
        List<KeyValue> GetBasvuruMetotNumaralari(BasvuruRequest request);
        BasvuruResponse StatuGuncelle(BasvuruYeterlikGenelBilgilerRequest request);

        /// <summary>
        /// The only member with no parameters, so nothing the caller supplies narrows what it
        /// returns.
        /// </summary>
        BasvuruResponse GetBasvurularForDYSService();

        /// <summary>
        /// Together with GetEtkenExcel, takes the general BaseRequest rather than a
        /// Basvuru-specific request model.
        /// </summary>
        List<KeyValue> GetBasvurularByMKPM(BaseRequest request);

        EtkenExportResponse GetEtkenExcel(BaseRequest request);

        
    }
}
