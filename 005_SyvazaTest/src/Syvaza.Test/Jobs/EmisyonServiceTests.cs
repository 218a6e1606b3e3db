using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class EmisyonServiceTests
    {
        private EmisyonService _service;
        private Laboratuvar _laboratuvar;
        private LaboratuvarPersoneli _personel;
        private LaboratuvarCihazi _cihaz;
        private MKPM _mkpm;

        [OneTimeSetUp]
        public void Iller()
        {
            OlcumVerisi.Il();
            if (!TestDatabase.Context.Set<Parametre>().Any(x => x.Aciklama == "Emisyon için"))
                OlcumVerisi.SabitEmisyonParametresi();
        }

        [SetUp]
        public void Laboratuvar()
        {
            _service = TestDatabase.Service<EmisyonService>();
            _laboratuvar = OlcumVerisi.Laboratuvar();
            _personel = OlcumVerisi.Personel(_laboratuvar);
            _cihaz = OlcumVerisi.Cihaz(_laboratuvar);
            _mkpm = OlcumVerisi.Mkpm();
        }

        // A plan as the first step's form sends it: group, reason, dates, province, team and the parameters to measure.
        private EmisyonRequest Plan(DateTime baslangic, int gun = 1)
        {
            var request = EmisyonGenelBilgilerHelper.GetEmisyonRequest(_laboratuvar.Uid);
            request.EmisyonStatusuId = EmisyonStatusu.Taslak.Value;
            request.EmisyonTuruId = EmisyonTuru.MerkezKaydi.Value;
            request.DenetimSonucuId = DenetimSonucu.DenetimYapilmadi.Value;
            request.OlcumBaslangicTarihi = baslangic;
            request.OlcumBitisTarihi = baslangic.AddDays(gun - 1);
            request.IlId = OlcumVerisi.IlId;
            request.TesisId = 4242;
            request.LaboratuvarPersonelleri.Add(_personel.Uid);
            request.LaboratuvarCihazlari.Add(_cihaz.Uid);
            request.EklenicekBelgeParametreleri.Add(new EmisyonBelgeParametresiDto { MKPMUid = _mkpm.Uid, LaboratuvarUid = _laboratuvar.Uid, OlcumSuresi = 3 });
            return request;
        }

        private EmisyonKaynakBilgisiRequest Kaynak(EmisyonRequest emisyon)
        {
            var kaynak = KaynakHelper.GetKaynakRequest();
            Assert.IsTrue(_service.AddKaynak(kaynak).Status.IsSuccess);
            var request = EmisyonKaynakBilgisiHelper.GetEmisyonKaynakBilgisiRequest(kaynakUid: kaynak.Uid, laboratuvarUid: _laboratuvar.Uid);
            request.EmisyonUid = emisyon.Uid;
            request.KaynakNumarasi = "K-1";
            return request;
        }

        [Test]
        public void E1_RecordEmission_PlanSourceParameterSessionValuesStatusDelete()
        {
            var plan = Plan(DateTime.Today.AddDays(10));
            var added = _service.AddOrUptadeEmisyon(plan);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            Assert.AreEqual(OlcumVerisi.IlAdi, added.Item.IlMudurlugu);
            Assert.AreEqual(11, added.Item.CalismaHakki);
            EmisyonGenelBilgilerHelper.AssertEmisyonDto(_service.GetEmisyonAdim1Detay(plan), plan);
            Assert.AreEqual(1, _service.GetEmisyonPersonelleri(new EmisyonLaboratuvarPersoneliRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(1, _service.GetEmisyonCihazlari(new EmisyonLaboratuvarCihaziRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(_mkpm.Uid, _service.GetEmisyonMKPMTable(new EmisyonBelgeParametresiRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Single().MKPMUid);
            Assert.AreEqual(plan.OlcumBaslangicTarihi, _service.GetEmisyonTarih(new EmisyonTarihRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Single().OlcumBaslangicTarihi);

            var kaynak = Kaynak(plan);
            var withSource = _service.AddEmisyonKaynakBilgisi(kaynak);
            EmisyonKaynakBilgisiHelper.AssertEmisyonKaynakBilgisiDto(withSource, kaynak);
            Assert.AreEqual("Deneme kaynak", withSource.Item.KaynakBilgileri.Single().Kaynak);

            var parametre = new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = _mkpm.Uid };
            var withParameter = _service.AddEmisyonKaynakParametresi(parametre);
            Assert.IsTrue(withParameter.Status.IsSuccess, withParameter.Status.InnerDescription);
            Assert.AreEqual(_mkpm.Uid, _service.GetKaynakMKPM(parametre).Items.Single().MKPMUid);
            var degerler = _service.GetOlcumDegeriMKPM(new EmisyonOlcumDegeriRequest { EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid }).Items;
            Assert.AreEqual(2, degerler.Count(x => x.MKPMUid == _mkpm.Uid));
            Assert.IsTrue(degerler.Any(x => x.DegerTuruId == DegerTuru.SabitDeger.Value));

            var olcum = EmisyonOlcumBilgisiHelper.GetEmisyonOlcumBilgisiRequest(kaynak.KaynakUid, _laboratuvar.Uid);
            olcum.EmisyonUid = plan.Uid;
            olcum.LaboratuvarCihazlari = new List<string> { _cihaz.Uid };
            olcum.LaboratuvarPersonelleri = new List<string> { _personel.Uid };
            var withSession = _service.AddEmisyonOlcumBilgisi(olcum);
            Assert.IsTrue(withSession.Status.IsSuccess, withSession.Status.InnerDescription);
            Assert.AreEqual(olcum.Uid, _service.GetEmisyonKaynakOlcum(new EmisyonOlcumBilgisiRequest { EmisyonUid = plan.Uid, Guncelleyen = 1 }).Items.Single().Uid);

            var deger = degerler.First(x => x.MKPMUid == _mkpm.Uid);
            var guncellenen = _service.UpdateEmisyonOlcumDegeri(new EmisyonOlcumDegeriRequest { Uid = deger.Uid, Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, Deger1 = "12", Deger2 = "14", Deger3 = "16", OrtalamaDeger = "14", BirimId = LimitBirimi.Yuzde.Value });
            Assert.IsTrue(guncellenen.Status.IsSuccess);
            Assert.AreEqual("14", guncellenen.Item.OrtalamaDeger);

            var status = _service.UpdateEmisyonStatusu(new EmisyonRequest { Uid = plan.Uid, Guncelleyen = 1, EmisyonStatusuId = EmisyonStatusu.Aktif.Value });
            Assert.AreEqual(EmisyonStatusu.Aktif.Value, status.Item.EmisyonStatusuId);

            Assert.That(_service.EmisyonSilmeKontrol(plan), Is.InRange(9, 10));
            Assert.IsTrue(_service.DeleteBasvuru(plan).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetEmisyon(plan).Status);
        }
    }
}
