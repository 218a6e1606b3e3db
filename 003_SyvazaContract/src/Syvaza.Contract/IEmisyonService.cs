/*
 * Declares the service contract for the Emisyon area. Most operations take a single request model
 * from Syvaza.Contract.Models.Request and return a response model from
 * Syvaza.Contract.Models.Response, so callers depend only on those models and never on an
 * implementation. The two filtered, paged queries are the only asynchronous members. They return a
 * Task of PagedList over Syvaza.Data.Entity types rather than a response model, which is why that
 * entity namespace is imported. Three members return a bare int or double instead.
 */
namespace Syvaza.Contract
{
    using Syvaza.Contract.Models.Request;
    using Syvaza.Contract.Models.Response;
    using Syvaza.Data.Entity;
    using System.Threading.Tasks;

    /// <summary>
    /// Every implementing class must supply all of these members, so adding or changing a signature
    /// here breaks each implementation until it is updated too.
    /// </summary>
    public interface IEmisyonService
    {
        /// <summary>
        /// The member name keeps its spelling as written; renaming it changes the contract for
        /// every implementation and every caller.
        /// </summary>
        EmisyonResponse AddOrUptadeEmisyon(EmisyonRequest request);
        EmisyonResponse GetEmisyonAdim1Detay(EmisyonRequest request);
        EmisyonResponse AddEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request);
        EmisyonResponse DeleteEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request);
        EmisyonResponse GetFirmaveTesis(EmisyonRequest request);
        KaynakResponse GetFirmaveTesisKaynaklari(KaynakRequest request);
        EmisyonResponse AddEmisyonOlcumBilgisi(EmisyonOlcumBilgisiRequest request);
        EmisyonResponse DeleteEmisyonOlcumBilgisi(EmisyonOlcumBilgisiRequest request);
        EmisyonOlcumDegeriResponse AddEmisyonOlcumDegeri(EmisyonOlcumDegeriRequest request);
        EmisyonKaynakBilgisiResponse GetEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request);
        EmisyonResponse DeleteBasvuru(EmisyonRequest request);
        KaynakResponse AddKaynak(KaynakRequest request);
        KaynakResponse UpdateKaynak(KaynakRequest request);
        KaynakResponse DeleteKaynak(KaynakRequest request);
        KaynakResponse GetKaynak(KaynakRequest request);
        KaynakResponse GetKaynaklar(KaynakRequest request);
        DenetimEmisyonImisyonResponse AddEmisyonDenetim(DenetimEmisyonImisyonRequest request);
        DenetimEmisyonImisyonResponse GetEmisyonDenetimler(DenetimEmisyonImisyonRequest request);
        DenetimEmisyonImisyonResponse GetEmisyonDenetim(DenetimEmisyonImisyonRequest request);
        DenetimEmisyonImisyonResponse DeleteDenetimEmisyonImisyon(DenetimEmisyonImisyonRequest request);
        /// <summary>
        /// Filter values are passed as separate primitives next to the request. The date bounds are
        /// strings, so parsing them and handling bad input falls to the implementation. The result
        /// is a page of DenetimEmisyonImisyon entities, not a DenetimEmisyonImisyonResponse.
        /// </summary>
        Task<PagedList<DenetimEmisyonImisyon>> GetFiltreliEmisyonDenetimler(DenetimEmisyonImisyonRequest request, int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iDenetimTuru, int iDenetimYapanIl, int iTesis, int iDenetimSonucu);
        EmisyonResponse GetEmisyonKaynakBilgileriWord(EmisyonRequest request);
        EmisyonKaynakParametresiResponse DeleteAllEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request);
        /// <summary>
        /// This and the other members taking EmisyonGunKontrolRequest share that input type with
        /// IImisyonService.ImisyonOlcumBilgisiCihazGun, so changing the request model affects both
        /// contracts.
        /// </summary>
        EmisyonLaboratuvarCihaziResponse EmisyonGurultuCihazSaat(EmisyonGunKontrolRequest request);
        EmisyonKaynakParametresiResponse GetEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request);
        EmisyonKaynakParametresiResponse DeleteEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request);
        /// <summary>
        /// Returns a plain int rather than an EmisyonResponse, so no response-model fields travel
        /// with the value; what the number means is set by the implementation.
        /// </summary>
        int EmisyonSilmeKontrol(EmisyonRequest request);
        EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGunForGurultuTitresim(EmisyonGunKontrolRequest request);
        EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGunForGurultu(EmisyonGunKontrolRequest request);
        EmisyonLaboratuvarCihaziResponse EmisyonImisyonCihazGun(EmisyonGunKontrolRequest request);
        EmisyonResponse UpdateEmisyonStatusu(EmisyonRequest request);
        /// <summary>
        /// Like EmisyonSilmeKontrol, this returns a bare int with no accompanying response model.
        /// </summary>
        int EmisyonCalismaHesabi(EmisyonRequest request);
        EmisyonResponse GetSistemNo(EmisyonRequest request);
        EmisyonOlcumDegeriResponse UpdateEmisyonOlcumDegeri(EmisyonOlcumDegeriRequest request);
        EmisyonKaynakParametresiResponse GetKaynakMKPM(EmisyonKaynakParametresiRequest request);
        EmisyonOlcumDegeriResponse GetOlcumDegeriMKPM(EmisyonOlcumDegeriRequest request);
        EmisyonKaynakParametresiResponse AddEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request);
        EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGun(EmisyonGunKontrolRequest request);
        EmisyonLaboratuvarPersoneliResponse EmisyonOlcumBilgisiPersonelGun(EmisyonGunKontrolRequest request);
        /// <summary>
        /// The only member returning double; the value comes back without any response wrapper.
        /// </summary>
        double EmisyonOlcumBilgisiPersonelGunMax11Saat(EmisyonGunKontrolRequest request);
        EmisyonLaboratuvarCihaziResponse EmisyonOlcumBilgisiCihazGun(EmisyonGunKontrolRequest request);
        EmisyonLaboratuvarCihaziResponse EmisyonCihazGun(EmisyonGunKontrolRequest request);
        EmisyonBelgeParametresiResponse EmisyonOlcumSuresi(EmisyonOlcumBilgisiRequest request);
        EmisyonResponse GetEmisyon(EmisyonRequest request);
        EmisyonResponse GetEmisyonlar(EmisyonRequest request);
        /// <summary>
        /// Besides IEmisyonService's other paged query, this is the only asynchronous member, and
        /// it yields Emisyon entities directly. The filter parameters follow pageNumber in a fixed
        /// order that GetEmisyonlarFiltreliExcel repeats.
        /// </summary>
        Task<PagedList<Emisyon>> GetEmisyonlarFiltreli(EmisyonRequest request, int pageNumber, string iParametre, int iEmisyonGrubu, int iOlcumNedeni, int iIl, int iEmisyonStatusu, string iLaboratuvar, int iTesis, int iDenetimSonucu, int iEmisyonTuru, string iBaslangicTarihi, string iBitisTarihi);
         /// <summary>
         /// Takes the same filter parameters in the same order as GetEmisyonlarFiltreli, minus
         /// pageNumber, so one set of filter values fits both calls. It is synchronous and returns
         /// an EmisyonExportResponse instead of a PagedList.
         /// </summary>
         EmisyonExportResponse GetEmisyonlarFiltreliExcel(EmisyonRequest request, string iParametre, int iEmisyonGrubu, int iOlcumNedeni, int iIl, int iEmisyonStatusu, string iLaboratuvar, int iTesis, int iDenetimSonucu, int iEmisyonTuru, string iBaslangicTarihi, string iBitisTarihi);
        EmisyonLaboratuvarPersoneliResponse GetEmisyonLaboratuvarPersonelleri(EmisyonLaboratuvarPersoneliRequest request);
        EmisyonLaboratuvarCihaziResponse GetEmisyonLaboratuvarCihazlari(EmisyonLaboratuvarCihaziRequest request);
        EmisyonBelgeParametresiResponse GetEmisyonMKPMTable(EmisyonBelgeParametresiRequest request);
        OlcumKaydiIptalBasvurusuResponse AddOlcumKaydiIptalBasvurusu(OlcumKaydiIptalBasvurusuRequest request);
        OlcumKaydiIptalBasvurusuResponse GetOlcumKaydiIptalBasvurusu(OlcumKaydiIptalBasvurusuRequest request);
        OlcumKaydiIptalBasvurusuResponse GetOlcumKaydiIptalBasvurulari(OlcumKaydiIptalBasvurusuRequest request);
        OlcumKaydiIptalBasvurusuResponse OlcumKaydiIptalBasvurusuOnay(OlcumKaydiIptalBasvurusuRequest request);
        OlcumKaydiIptalBasvurusuResponse OlcumKaydiIptalBasvurusuRed(OlcumKaydiIptalBasvurusuRequest request);
        EmisyonOlcumBilgisiResponse GetEmisyonKaynakOlcum(EmisyonOlcumBilgisiRequest request);
        KaynakYakitTuruResponse GetKaynakYakitTurleri(KaynakYakitTuruRequest request);
        EmisyonLaboratuvarPersoneliResponse GetEmisyonPersonelleri(EmisyonLaboratuvarPersoneliRequest request);
        EmisyonLaboratuvarCihaziResponse GetEmisyonCihazlari(EmisyonLaboratuvarCihaziRequest request);
        EmisyonBelgeParametresiResponse GetMKPM(EmisyonBelgeParametresiRequest request);
        /// <summary>
        /// These Isbirligi members use their own request and response models even though they are
        /// declared on this contract.
        /// </summary>
        IsbirligiResponse GetIsbirlikleri(IsbirligiRequest request);
        IsbirligiBelgeParametresiResponse GetIsbirligiParametreleri(IsbirligiBelgeParametresiRequest request);
        IsbirligiLaboratuvarPersoneliResponse AddPersonelAtamasi(IsbirligiLaboratuvarPersoneliRequest request);
        IsbirligiLaboratuvarCihaziResponse AddCihazAtamasi(IsbirligiLaboratuvarCihaziRequest request);
        IsbirligiResponse IsbirligiAtama(IsbirligiRequest request);
        EmisyonTarihResponse GetEmisyonTarih(EmisyonTarihRequest request);
        /// <summary>
        /// Lower-case name kept as written; IGurultuTitresimService and IImisyonService declare a
        /// getOlcumAdet with their own request types, also returning BildirimResponse.
        /// </summary>
        BildirimResponse getOlcumAdet(EmisyonRequest request);
        KaynakTesisKrokisiResponse AddKaynakTesisKrokisiDosya(KaynakTesisKrokisiRequest request);
        KaynakTesisKrokisiResponse GetTesisKrokisiDosya(KaynakTesisKrokisiRequest request);
    }

}
