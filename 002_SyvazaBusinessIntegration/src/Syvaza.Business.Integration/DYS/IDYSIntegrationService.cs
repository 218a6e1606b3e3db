/*
 * Declares the DYS integration contract: sending draft documents (TaslakGonder and its variants),
 * previewing a draft document or its attachment as raw bytes, fetching a result, and returning a
 * file. The send and preview methods all share the parameter list id, guncelleyen, kullaniciAdi,
 * belgeNo, baslangic, bitis and yenilemeNo.
 */
using System;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Business.Integration.DYS
{
    public interface IDYSIntegrationService
    {
        bool TaslakGonder(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        bool TaslakGonderStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        bool TaslakGonderAdresDegisikligi(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        bool TaslakGonderUnvanDegisikligi(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        bool TaslakGonderKapsamGD(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        bool TaslakGonderBelgeYenileme(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        byte[] TaslakBelgeOnizle(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        byte[] TaslakBelgeOnizleStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        byte[] TaslakBelgeEkiOnizle(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        byte[] TaslakBelgeEkiOnizleStrategy(string id, int guncelleyen, string kullaniciAdi, string belgeNo, DateTime baslangic, DateTime bitis, string yenilemeNo);
        /// <summary>
        /// SonucGetir and GetDosya depart from the shared parameter list: SonucGetir takes a
        /// separate taslakId, and GetDosya uses request and response models.
        /// </summary>
        bool SonucGetir(string id, int taslakId, int guncelleyen);
        DosyaResponse GetDosya(DosyaRequest request);
    }
}
