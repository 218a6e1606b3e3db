// Replaces the facility registry (the tesis WCF service and the older Firma asmx service): answers the lookups from
// the data file of facilities it ships (Tesis.VeriDosyasi, default tesisler.csv:
// id;cevreKimlikNo;vergiNo;adi;adres;ilId;ilAdi;ilceAdi;kurulusTarihi). Firma asks for the user name and password of
// the settings Tesis.KullaniciAdi and Tesis.Sifre.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syvaza.Business.Integration.tr.gov.cevre.online.tesis;
using TesisService = Syvaza.Business.Integration.TesisService;

namespace IntegrationStandIn
{
    public class TesisStandIn : IDisposable
    {
        private static readonly XNamespace FirmaNs = "http://firma.cob.gov.tr/WebServices";

        private class Kayit
        {
            public long Id;
            public string CevreKimlikNo, VergiNo, Adi, Adres, IlAdi, IlceAdi;
            public long IlId;
            public DateTime? KurulusTarihi;
        }

        private readonly NameValueCollection _ayarlar;
        private readonly List<Kayit> _tesisler;
        private readonly SoapServer _server;

        public TesisStandIn(NameValueCollection ayarlar)
        {
            _ayarlar = ayarlar;
            var dosya = ayarlar["Tesis.VeriDosyasi"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tesisler.csv");
            _tesisler = File.ReadAllLines(dosya).Skip(1).Where(s => s.Trim().Length > 0).Select(s => s.Split(';')).Select(a => new Kayit
            {
                Id = long.Parse(a[0]),
                CevreKimlikNo = a[1],
                VergiNo = a[2],
                Adi = a[3],
                Adres = a[4],
                IlId = long.Parse(a[5]),
                IlAdi = a[6],
                IlceAdi = a[7],
                KurulusTarihi = a[8].Length > 0 ? DateTime.ParseExact(a[8], "yyyy-MM-dd", CultureInfo.InvariantCulture) : (DateTime?)null
            }).ToList();
            _server = new SoapServer(int.Parse(ayarlar["Tesis.Port"]), "Tesis", "Firma");
            _server.Operation("getByCKN", GetByCKN);
            _server.Operation("getAllByPaging", GetAllByPaging);
            _server.Operation("TesisGetir", TesisGetir);
            _server.Operation("TesisGetirVergiNO", TesisGetirVergiNO);
        }

        private object GetByCKN(XElement istek)
        {
            var ckn = SoapServer.Read<TesisService.getByCKNInput>(istek).ckn;
            return Sonuc(istek.Name.Namespace, _tesisler.Where(t => t.CevreKimlikNo == ckn).ToList());
        }

        private object GetAllByPaging(XElement istek)
        {
            var sayfa = SoapServer.Read<TesisService.getAllByPagingInput>(istek);
            IEnumerable<Kayit> tesisler = _tesisler;
            foreach (var filtre in sayfa.filterList ?? new TesisService.filter[0])
                tesisler = tesisler.Where(t => Alan(t, filtre.key) == filtre.value);
            foreach (var sira in (sayfa.orderList ?? new TesisService.order[0]).AsEnumerable().Reverse())
                tesisler = tesisler.OrderBy(t => Alan(t, sira.property));
            tesisler = tesisler.Skip(Math.Max(sayfa.firstRecord - 1, 0)).Take(sayfa.pageSizeSpecified ? sayfa.pageSize : int.MaxValue);
            return Sonuc(istek.Name.Namespace, tesisler.ToList());
        }

        private static string Alan(Kayit tesis, string ad)
        {
            switch (ad)
            {
                case "VergiNo": return tesis.VergiNo;
                case "CevreKimlikNo": return tesis.CevreKimlikNo;
                case "TesisAdi": return tesis.Adi;
                default: throw new FaultException("Bilinmeyen alan: " + ad);
            }
        }

        private static XElement Sonuc(XNamespace ns, List<Kayit> tesisler)
        {
            var sonuc = new TesisService.result
            {
                rowCount = tesisler.Count,
                tesisList = tesisler.Select(t => new TesisService.tesis { id = t.Id, tesisAdi = t.Adi, adres = t.Adres, cevreKimlikNo = t.CevreKimlikNo, ilId = t.IlId, kurulusTarihi = t.KurulusTarihi }).ToArray()
            };
            return SoapServer.Write(sonuc, ns + "result");
        }

        private object TesisGetir(XElement istek)
        {
            GirisKontrol(istek);
            var id = decimal.Parse(istek.Element(FirmaNs + "tesisId").Value, CultureInfo.InvariantCulture);
            var tesis = _tesisler.FirstOrDefault(t => t.Id == id) ?? throw new FaultException("Tesis bulunamadı: " + id);
            return new XElement(FirmaNs + "TesisGetirResponse", SoapServer.Write(Firma(tesis), FirmaNs + "TesisGetirResult"));
        }

        private object TesisGetirVergiNO(XElement istek)
        {
            GirisKontrol(istek);
            var vergiNo = istek.Element(FirmaNs + "vergiNo").Value;
            var tesisler = _tesisler.Where(t => t.VergiNo == vergiNo).Select(Firma).ToArray();
            return new XElement(FirmaNs + "TesisGetirVergiNOResponse", SoapServer.Write(tesisler, FirmaNs + "TesisGetirVergiNOResult"));
        }

        private void GirisKontrol(XElement istek)
        {
            if ((string)istek.Element(FirmaNs + "kullaniciAdi") != _ayarlar["Tesis.KullaniciAdi"] || (string)istek.Element(FirmaNs + "sifre") != _ayarlar["Tesis.Sifre"])
                throw new FaultException("Kullanıcı adı veya şifre hatalı.");
        }

        private static TesisClass Firma(Kayit t)
        {
            return new TesisClass { ID = t.Id, ADI = t.Adi, ADRESI = t.Adres, IL = t.IlId, IL_ADI = t.IlAdi, ILCE_ADI = t.IlceAdi, KURULUSTARIHI = t.KurulusTarihi ?? DateTime.MinValue };
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}
