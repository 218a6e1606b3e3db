// Replaces the FBS sign-in services (Guvenlik, Kullanici and Tekillestirme WCF services, and the SLog service):
// a plain stand-in answering from its settings and keeping the log records it is sent.
//   Fbs.GizliAnahtar, Fbs.UygulamaId        the application's key and id the session queries must carry
//   Fbs.Oturumlar                           yetkilendirmeKodu:kullaniciId:kaynakTipi:kaynakId;...
//   Fbs.Roller                              kullaniciId:rolId;...
//   Fbs.Kullanicilar                        kullaniciId:adi:soyadi:kisiId:ilId:username;...
//   Fbs.BirlesikTesisler                    eskiTesisId:cevreKimlikNo;...
//   Fbs.LogDosyasi                          (optional) file the log records are appended to
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syvaza.Business.Integration.LogService;
using Guvenlik = Syvaza.Business.Integration.GuvenlikService;
using Kullanici = Syvaza.Business.Integration.KullaniciService;
using Tekillestirme = Syvaza.Business.Integration.TekillestirmeService;

namespace IntegrationStandIn
{
    public class FbsStandIn : IDisposable
    {
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        private readonly NameValueCollection _ayarlar;
        private readonly SoapServer _server;
        private readonly List<DTOLogBilgi> _loglar = new List<DTOLogBilgi>();

        public FbsStandIn(NameValueCollection ayarlar)
        {
            _ayarlar = ayarlar;
            _server = new SoapServer(int.Parse(ayarlar["Fbs.Port"]), "Guvenlik", "Kullanici", "Tekillestirme", "SLog");
            _server.Operation("getSessionInfo", GetSessionInfo);
            _server.Operation("getUserRole", GetUserRole);
            _server.Operation("getById", GetById);
            _server.Operation("getTesisByEskiId", GetTesisByEskiId);
            _server.Operation("Insert", Insert);
        }

        public IList<DTOLogBilgi> Loglar
        {
            get { lock (_loglar) return _loglar.ToList(); }
        }

        private string[] Kayit(string ayar, string anahtar) => Ayarlar.Liste(_ayarlar[ayar]).FirstOrDefault(k => k[0] == anahtar);

        private object GetSessionInfo(XElement istek)
        {
            var oturumIstegi = SoapServer.Read<Guvenlik.getSessionInfo>(istek);
            var kayit = oturumIstegi.gizliAnahtar == _ayarlar["Fbs.GizliAnahtar"] && oturumIstegi.uygulamaId.ToString() == _ayarlar["Fbs.UygulamaId"]
                ? Kayit("Fbs.Oturumlar", oturumIstegi.yetkilendirmeKodu)
                : null;
            var sonuc = new Guvenlik.resultOturum { islemSonuc = new Guvenlik.islemSonuc { sonucDurum = kayit != null } };
            if (kayit != null)
                sonuc.guvenlikList = new Guvenlik.oturum { kullaniciId = long.Parse(kayit[1]), kaynakTipi = long.Parse(kayit[2]), kaynakId = long.Parse(kayit[3]), uygulamaId = oturumIstegi.uygulamaId };
            return SoapServer.Write(sonuc, istek.Name.Namespace + "resultOturum");
        }

        private object GetUserRole(XElement istek)
        {
            var sayfa = SoapServer.Read<Guvenlik.getAllByPagingInput>(istek);
            var kullaniciId = sayfa.filterList?.FirstOrDefault(f => f.key == "KullaniciId")?.value;
            var roller = Ayarlar.Liste(_ayarlar["Fbs.Roller"]).Where(k => k[0] == kullaniciId)
                .Skip(Math.Max(sayfa.firstRecord - 1, 0)).Take(sayfa.pageSizeSpecified ? sayfa.pageSize : int.MaxValue)
                .Select(k => new Guvenlik.rolBilgi { kullaniciId = long.Parse(k[0]), rolId = long.Parse(k[1]) }).ToArray();
            var sonuc = new Guvenlik.resultRolBilgi { guvenlikList = roller.Length > 0 ? roller : null, islemSonuc = new Guvenlik.islemSonuc { sonucDurum = true } };
            return SoapServer.Write(sonuc, istek.Name.Namespace + "resultRolBilgi");
        }

        private object GetById(XElement istek)
        {
            var id = SoapServer.Read<Kullanici.getByIdInput>(istek).id;
            var kayit = Kayit("Fbs.Kullanicilar", id.ToString());
            var sonuc = new Kullanici.result { islemSonuc = new Kullanici.islemSonuc { sonucDurum = kayit != null } };
            if (kayit != null)
                sonuc.kullaniciList = new[] { new Kullanici.kullanici { adi = kayit[1], soyadi = kayit[2], kisiId = long.Parse(kayit[3]), ilId = long.Parse(kayit[4]), username = kayit[5] } };
            return SoapServer.Write(sonuc, istek.Name.Namespace + "result");
        }

        private object GetTesisByEskiId(XElement istek)
        {
            var tesisId = SoapServer.Read<Tekillestirme.getTesisByEskiIdInput>(istek).tesisId;
            var kayit = Kayit("Fbs.BirlesikTesisler", tesisId.ToString());
            var sonuc = new Tekillestirme.result { islemSonuc = new Tekillestirme.islemSonuc { sonucDurum = true } };
            if (kayit != null)
                sonuc.birlestirilenTesisler = new[] { new Tekillestirme.tesis { cevreKimlikNo = kayit[1] } };
            return SoapServer.Write(sonuc, istek.Name.Namespace + "result");
        }

        private object Insert(XElement istek)
        {
            var log = SoapServer.ReadContract<DTOLogBilgi>(istek.Elements().First());
            lock (_loglar)
            {
                _loglar.Add(log);
                if (!string.IsNullOrEmpty(_ayarlar["Fbs.LogDosyasi"]))
                    File.AppendAllText(_ayarlar["Fbs.LogDosyasi"], $"{log.Tarih:s}\t{log.UygulamaId}\t{log.Kod}\t{log.Baslik}\t{log.LogDetay}{Environment.NewLine}");
            }
            return new XElement(Tempuri + "InsertResponse", SoapServer.WriteContract(new RecordOutputOfDTOLogBilgiM5cXKenY(), Tempuri + "InsertResult"));
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}
