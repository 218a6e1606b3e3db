// Replaces the DYS document system (Belgenet EvrakServis and TemelServis asmx services): keeps the draft documents
// it is sent, with their attachments, gives each an id and answers evrakOku for them; a draft becomes a signed
// document (belge) by the signer's act, which here is the plain call POST /EvrakServis/imzala?evrakId=N.
// TemelServis answers the user and unit queries from the setting Dys.Kullanicilar (kullaniciAdi:kullaniciId:birimId;...).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syvaza.Business.Integration.EvrakServis;
using Syvaza.Business.Integration.TemelServis;

namespace IntegrationStandIn
{
    public class DysStandIn : IDisposable
    {
        private static readonly XNamespace EvrakNs = "http://webservices.edys.belrera.com.tr/";
        private static readonly XNamespace TemelNs = "http://webservices.edys.turksat.com.tr/";

        public class Taslak
        {
            public long Id;
            public taslakEvrakOlusturParametre Parametre;
            public bool Imzali;
        }

        private readonly List<string[]> _kullanicilar;
        private readonly string _klasor;
        private readonly SoapServer _server;
        private readonly Dictionary<long, Taslak> _taslaklar = new Dictionary<long, Taslak>();
        private long _sonId;

        public DysStandIn(NameValueCollection ayarlar)
        {
            _kullanicilar = Ayarlar.Liste(ayarlar["Dys.Kullanicilar"]);
            _klasor = ayarlar["Dys.Klasor"];
            _sonId = long.Parse(ayarlar["Dys.IlkEvrakId"] ?? "1") - 1;
            _server = new SoapServer(int.Parse(ayarlar["Dys.Port"]), "EvrakServis", "TemelServis");
            _server.Operation("kullaniciSorgula", KullaniciSorgula);
            _server.Operation("kullaniciBirimSorgulama", KullaniciBirimSorgulama);
            _server.Operation("taslakEvrakOlusturma", TaslakEvrakOlusturma);
            _server.Operation("evrakOku", EvrakOku);
            _server.Plain("imzala", r => Imzala(long.Parse(r.QueryString["evrakId"])) ? "imzalandı" : "evrak bulunamadı");
        }

        public IList<Taslak> Taslaklar
        {
            get { lock (_taslaklar) return _taslaklar.Values.ToList(); }
        }

        public bool Imzala(long evrakId)
        {
            lock (_taslaklar)
            {
                if (!_taslaklar.TryGetValue(evrakId, out var taslak))
                    return false;
                taslak.Imzali = true;
                return true;
            }
        }

        private object KullaniciSorgula(XElement istek)
        {
            var parametre = SoapServer.Read<kullaniciSorgulaParametre>(istek.Elements().First());
            var liste = _kullanicilar
                .Where(k => string.IsNullOrEmpty(parametre.kullaniciAdi) || k[0] == parametre.kullaniciAdi)
                .Select(k => new temelServiceKullaniciModel { kullaniciAdi = k[0], kullaniciId = long.Parse(k[1]), kullaniciIdSpecified = true, aktif = true })
                .ToArray();
            return Cevap(TemelNs, "kullaniciSorgula", new kullaniciSorgulamaSonuc { liste = liste });
        }

        private object KullaniciBirimSorgulama(XElement istek)
        {
            var parametre = SoapServer.Read<kullaniciBirimSorgulaParametre>(istek.Elements().First());
            var liste = _kullanicilar
                .Where(k => long.Parse(k[1]) == parametre.kullaniciId)
                .Select(k => new temelServisKullaniciBirimModel { id = long.Parse(k[2]), idSpecified = true, birimId = long.Parse(k[2]), birimIdSpecified = true, kullaniciId = parametre.kullaniciId, kullaniciIdSpecified = true, aktif = true })
                .ToArray();
            return Cevap(TemelNs, "kullaniciBirimSorgulama", new kullaniciBirimSorgulaSonuc { liste = liste });
        }

        private object TaslakEvrakOlusturma(XElement istek)
        {
            var parametre = SoapServer.Read<taslakEvrakOlusturParametre>(istek.Elements().First());
            var eksik = !parametre.evrakTuruEnumSpecified ? "Evrak türü verilmedi."
                : string.IsNullOrEmpty(parametre.konuKodu) ? "Konu kodu verilmedi."
                : !_kullanicilar.Any(k => k[2] == parametre.menusuneDusecekKullaniciBirimId) ? "Kullanıcı birimi bulunamadı: " + parametre.menusuneDusecekKullaniciBirimId
                : parametre.evrakEkList?.FirstOrDefault(e => e.dosya == null || e.dosya.Length == 0) != null ? "Eki boş: " + parametre.evrakEkList.First(e => e.dosya == null || e.dosya.Length == 0).ad
                : null;
            if (eksik != null)
                return Cevap(EvrakNs, "taslakEvrakOlusturma", new islemSonuc { basarili = false, hatalar = new[] { new Syvaza.Business.Integration.EvrakServis.hata { kodu = 1, aciklama = eksik } } });

            Taslak taslak;
            lock (_taslaklar)
            {
                taslak = new Taslak { Id = ++_sonId, Parametre = parametre };
                _taslaklar[taslak.Id] = taslak;
            }
            if (!string.IsNullOrEmpty(_klasor))
            {
                var klasor = Directory.CreateDirectory(Path.Combine(_klasor, taslak.Id.ToString())).FullName;
                foreach (var ek in parametre.evrakEkList ?? new evrakServisEvrakEkModel[0])
                    File.WriteAllBytes(Path.Combine(klasor, Path.GetFileName(ek.ad.Replace('\\', '/'))), ek.dosya);
            }
            return Cevap(EvrakNs, "taslakEvrakOlusturma", new islemSonuc { basarili = true, nesneId = taslak.Id, nesneIdSpecified = true });
        }

        private object EvrakOku(XElement istek)
        {
            var parametre = SoapServer.Read<evrakOkuParametre>(istek.Elements().First());
            Taslak taslak;
            lock (_taslaklar)
                _taslaklar.TryGetValue(parametre.evrakId, out taslak);
            if (taslak == null)
                return Cevap(EvrakNs, "evrakOku", new evrakOkuSonuc { basarili = false, hatalar = new[] { new Syvaza.Business.Integration.EvrakServis.hata { kodu = 2, aciklama = "Evrak bulunamadı: " + parametre.evrakId } } });
            var evrak = new evrakServisEvrakModel
            {
                evrakId = taslak.Id,
                evrakIdSpecified = true,
                belge = taslak.Imzali,
                konuKodu = taslak.Parametre.konuKodu,
                evrakEkModel = taslak.Parametre.evrakEkList
            };
            return Cevap(EvrakNs, "evrakOku", new evrakOkuSonuc { basarili = true, evrak = evrak });
        }

        // asmx (document/literal, wrapped): <islemResponse><return>...</return></islemResponse>
        private static XElement Cevap<T>(XNamespace ns, string islem, T sonuc)
        {
            return new XElement(ns + (islem + "Response"), SoapServer.Write(sonuc, "return"));
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}
