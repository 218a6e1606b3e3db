/*
 * Tests the noise and vibration measurement service against the test database by driving saved
 * draft plans through each stage of the service. OneTimeSetUp seeds the province once for the
 * fixture. SetUp rebuilds the service, laboratory, staff member, device and "Leq" parameter before
 * every test. Plan builds a request that points at those records, Kaydet saves it, and Kaynak adds
 * a source under a saved plan. Calls must go in order: plan first, then source, then parameters
 * and sessions under that source, then values, status changes and deletion. Two tests also check
 * scheduling and cancellation through EmisyonService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public class GurultuTitresimServiceTests
    {
        /// <summary>
        /// These fields are set again in SetUp before every test, so no test sees records another
        /// test made through them.
        /// </summary>
        private GurultuTitresimService _service;
        private Laboratuvar _laboratuvar;
        private LaboratuvarPersoneli _personel;
        private LaboratuvarCihazi _cihaz;
        private MKPM _mkpm;

        /// <summary>
        /// Runs once before any test in the fixture; Plan's IlId and the IlAdi assertions depend on
        /// this province.
        /// </summary>
        [OneTimeSetUp]
        public void Iller()
        {
            OlcumVerisi.Il();
        }

        /// <summary>
        /// Runs before each test. The laboratory must come first, because the staff member and
        /// device are built for it.
        /// </summary>
        [SetUp]
        public void Laboratuvar()
        {
            _service = TestDatabase.Service<GurultuTitresimService>();
            _laboratuvar = OlcumVerisi.Laboratuvar();
            _personel = OlcumVerisi.Personel(_laboratuvar);
            _cihaz = OlcumVerisi.Cihaz(_laboratuvar);
            _mkpm = OlcumVerisi.Mkpm("Leq");
        }

        /// <summary>
        /// Builds the request without saving it, so tests can change one field to make one failure.
        /// It has one staff member, one device and one document parameter (Leq under the same
        /// laboratory).
        /// </summary>
        private GurultuTitresimRequest Plan(DateTime baslangic)
        {
            var request = GurultuTitresimGenelBilgilerHelper.GetGurultuTitresimRequest(_laboratuvar.Uid);
            // Plans start as drafts; the main test later moves one to Aktif.
            request.EmisyonStatusuId = EmisyonStatusu.Taslak.Value;
            request.OlcumBaslangicTarihi = baslangic;
            // Start and end are the same day, so the plan covers one day; E2 checks that day.
            request.OlcumBitisTarihi = baslangic;
            request.IlId = OlcumVerisi.IlId;
            request.TesisId = 4444;
            request.LaboratuvarPersonelleri.Add(_personel.Uid);
            request.LaboratuvarCihazlari.Add(_cihaz.Uid);
            request.EklenicekBelgeParametreleri.Add(new EmisyonBelgeParametresiDto { MKPMUid = _mkpm.Uid, LaboratuvarUid = _laboratuvar.Uid });
            return request;
        }

        /// <summary>
        /// Returns the request rather than the response, because later calls need plan.Uid. On
        /// failure, the assert message joins the status name and inner description.
        /// </summary>
        private GurultuTitresimRequest Kaydet(GurultuTitresimRequest plan)
        {
            var added = _service.AddOrUpdateGurultuTitresim(plan);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            return plan;
        }

        /// <summary>
        /// The helper checks the returned DTO against the request. The returned request's Uid then
        /// serves as OlcumYeriUid for parameters and sessions.
        /// </summary>
        private GurultuTitresimKaynakBilgisiRequest Kaynak(GurultuTitresimRequest plan)
        {
            var request = GurultuTitresimKaynakBilgisiHelper.GetGurultuTitresimKaynakBilgisiRequest();
            request.EmisyonUid = plan.Uid;
            GurultuTitresimKaynakBilgisiHelper.AssertGurultuTitresimKaynakBilgisiDto(_service.AddGurultuKaynakBilgisi(request), request);
            return request;
        }

        [Test]
        public void G1_RecordNoise_PlanSourcePlaceParametersSessionValuesStatusDelete()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(10)));
            // The expected number is set on the request before the DTO assert so that the
            // comparison covers the generated registration number. Format: G, today, laboratory
            // Id, then 1 for this laboratory's first plan.
            plan.KayitNumarasi = $"G-{DateTime.Today:yyyyMMdd}-{_laboratuvar.Id}-1";
            GurultuTitresimGenelBilgilerHelper.AssertGurultuTitresimDto(_service.GurultuTitresimAdim1Detay(plan), plan);
            // A second plan saved today gets sequence 2, although it is measured 60 days later.
            // For example, G-yyyyMMdd-Id-1 is followed by G-yyyyMMdd-Id-2, so the count follows
            // the saving day.
            Assert.AreEqual($"G-{DateTime.Today:yyyyMMdd}-{_laboratuvar.Id}-2", _service.GetGurultuTitresim(Kaydet(Plan(DateTime.Today.AddDays(60)))).Item.KayitNumarasi);
            Assert.AreEqual(OlcumVerisi.IlAdi, _service.GetGurultuTitresim(plan).Item.IlMudurlugu);

            var kaynak = Kaynak(plan);
            // The helper's source request must set the place to BinaIci, and the source must be
            // the only one under the plan.
            Assert.AreEqual(OlcumYeri.BinaIci.Value, _service.GetGurultuTitresimKaynakBilgisi(new GurultuTitresimKaynakBilgisiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Single().OlcumYeriId);

            var gurultu = new GurultuOlcumYeriParametresiRequest { Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid, MKPMUid = _mkpm.Uid };
            Assert.IsTrue(_service.AddGurultuOlcumYeriParametresi(gurultu).Status.IsSuccess);
            var titresim = OlcumVerisi.Mkpm("Titreşim hızı");
            Assert.IsTrue(_service.AddTitresimOlcumYeriParametresi(new GurultuOlcumYeriParametresiRequest { Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid, MKPMUid = titresim.Uid }).Status.IsSuccess);
            // Two place parameters, one noise (Leq) and one vibration, so the count is 2.
            Assert.AreEqual(2, _service.GetOlcumYeriMKPM(gurultu).Items.Count);
            var degerler = _service.GetOlcumDegeriMKPM(new GurultuTitresimOlcumDegeriRequest { GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid }).Items;
            // The Leq noise parameter must produce one value row per period (Gündüz, Akşam, Gece),
            // while the vibration parameter must produce a single row.
            CollectionAssert.AreEquivalent(new[] { "Gündüz", "Akşam", "Gece" }, degerler.Where(x => x.MKPMUid == _mkpm.Uid).Select(x => x.Periyod));
            Assert.AreEqual(1, degerler.Count(x => x.MKPMUid == titresim.Uid));

            var olcum = GurultuTitresimOlcumBilgisiHelper.GetGurultuTitresimOlcumBilgisiRequest(kaynak.Uid);
            olcum.EmisyonUid = plan.Uid;
            var withSession = _service.AddGurultuOlcumBilgisi(olcum);
            Assert.IsTrue(withSession.Status.IsSuccess, withSession.Status.DisplayName + withSession.Status.InnerDescription);
            // The session has to be the only one read back for the plan, under the Uid the request
            // supplied.
            Assert.AreEqual(olcum.Uid, _service.GetGurultuTitresimKaynakOlcum(new GurultuTitresimOlcumBilgisiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Single().Uid);

            // degerler was read before the session was added; its Gece row still has to be
            // updatable afterward.
            var deger = degerler.First(x => x.Periyod == "Gece");
            var guncellenen = _service.UpdateGurultuOlcumDegeri(new GurultuTitresimOlcumDegeriRequest { Uid = deger.Uid, Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid, Deger1 = "45", Deger2 = "47", Deger3 = "49", Deger4 = "47" });
            Assert.AreEqual("47", guncellenen.Item.Deger4);

            Assert.AreEqual(EmisyonStatusu.Aktif.Value, _service.UpdateEmisyonStatusu(new GurultuTitresimRequest { Uid = plan.Uid, Guncelleyen = 1, EmisyonStatusuId = EmisyonStatusu.Aktif.Value }).Item.EmisyonStatusuId);
            // After all the records above exist, the test accepts either 9 or 10 from
            // GurultuSilmeKontrol, checked before DeleteBasvuru removes the plan.
            Assert.That(_service.GurultuSilmeKontrol(plan), Is.InRange(9, 10));
            Assert.IsTrue(_service.DeleteBasvuru(plan).Status.IsSuccess);
            // Once the plan is deleted, reading it must report NotFound rather than an empty item.
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetGurultuTitresim(plan).Status);
        }

        /// <summary>
        /// Each case starts from a fresh Plan, so only one field is wrong and the expected status
        /// belongs to that field.
        /// </summary>
        [Test]
        public void G1_Plan_InvalidUnknownLaboratoryOrProvince()
        {
            var plan = Plan(DateTime.Today);
            // Guncelleyen of 0 fails the request check before any lookup is made.
            plan.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddOrUpdateGurultuTitresim(plan).Status);
            plan = Plan(DateTime.Today);
            plan.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddOrUpdateGurultuTitresim(plan).Status);
            plan = Plan(DateTime.Today);
            // 99 is expected not to match the seeded province, so the related-entity check rejects
            // it.
            plan.IlId = 99;
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOrUpdateGurultuTitresim(plan).Status);
            plan = Plan(DateTime.Today);
            // An unknown MKPM in the document parameters is rejected the same way as an unknown
            // province.
            plan.EklenicekBelgeParametreleri[0].MKPMUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOrUpdateGurultuTitresim(plan).Status);
        }

        [Test]
        public void G1_PlanUpdated_AndCooperationParametersRecorded()
        {
            var ortak = OlcumVerisi.Laboratuvar();
            // Registers the second laboratory as a domestic cooperation partner of _laboratuvar
            // for Leq. The partnership runs from today for one year, which covers the plan dated
            // 20 days ahead.
            TestDatabase.Service<LaboratuvarService>().AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = _laboratuvar.Uid, IsbirligiLaboratuvarUid = ortak.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1), LaboratuvarMKPMleri = new List<string> { _mkpm.Uid } });
            var plan = Kaydet(Plan(DateTime.Today.AddDays(20)));
            // The helper changes fields but keeps the Uid, so the next AddOrUpdate is an update
            // rather than a second plan.
            GurultuTitresimGenelBilgilerHelper.UpdateGurultuTitresimRequest(plan);

            Assert.IsTrue(_service.AddOrUpdateGurultuTitresim(plan).Status.IsSuccess);

            GurultuTitresimGenelBilgilerHelper.AssertGurultuTitresimDto(_service.GetGurultuTitresim(plan), plan);
            // Exactly one cooperation document parameter row must exist that names this plan and
            // the partner laboratory.
            Assert.AreEqual(1, TestDatabase.Context.Set<IsbirligiBelgeParametresi>().Count(x => x.ReferansUid == plan.Uid && x.LaboratuvarUid == ortak.Uid));
        }

        [Test]
        public void G1_SourcesPlacesSessions_DeletedOneByOneOrAll()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(30)));
            var kaynak = Kaynak(plan);
            var gurultu = new GurultuOlcumYeriParametresiRequest { Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid, MKPMUid = _mkpm.Uid };
            _service.AddGurultuOlcumYeriParametresi(gurultu);
            var titresim = OlcumVerisi.Mkpm("Titreşim hızı");
            _service.AddTitresimOlcumYeriParametresi(new GurultuOlcumYeriParametresiRequest { Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid, MKPMUid = titresim.Uid });
            // The noise parameter is added a second time; the call still succeeds, yet the count
            // below stays 2, so a repeat creates no new row.
            Assert.IsTrue(_service.AddGurultuOlcumYeriParametresi(gurultu).Status.IsSuccess);
            Assert.AreEqual(2, _service.GetGurultuOlcumYeriParametresi(gurultu).Items.Count);

            Assert.IsTrue(_service.DeleteGurultuOlcumYeriParametresi(gurultu).Status.IsSuccess);
            // Deleting the noise parameter also removes its three period rows, leaving only the
            // vibration value.
            Assert.AreEqual(1, _service.GetOlcumDegeriMKPM(new GurultuTitresimOlcumDegeriRequest { GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid }).Items.Count);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteGurultuOlcumYeriParametresi(gurultu).Status);
            // DeleteAll succeeds while any parameter remains and reports NotFound once none is
            // left.
            Assert.IsTrue(_service.DeleteAllGurultuOlcumYeriParametresi(gurultu).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteAllGurultuOlcumYeriParametresi(gurultu).Status);

            var olcum = GurultuTitresimOlcumBilgisiHelper.GetGurultuTitresimOlcumBilgisiRequest(kaynak.Uid);
            olcum.EmisyonUid = plan.Uid;
            _service.AddGurultuOlcumBilgisi(olcum);
            // The value is added under the session's Uid as its place. ParametreUid carries the
            // MKPM's MetotUid, from which the service must resolve the MKPM (see the next
            // asserts).
            var deger = new GurultuTitresimOlcumDegeriRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, GurultuTitresimUid = plan.Uid, OlcumYeriUid = olcum.Uid, ParametreUid = _mkpm.MetotUid, Deger1 = "52", Deger2 = "54" };
            var added = _service.AddGurultuTitresimOlcumDegeri(deger);
            Assert.IsTrue(added.Status.IsSuccess);
            Assert.AreEqual(_mkpm.Uid, added.Item.MKPMUid);
            Assert.AreEqual("52", added.Item.Deger1);
            // the value belongs to the place of its session, and is read back with the place's values
            Assert.AreEqual("54", _service.GetOlcumDegeriMKPM(new GurultuTitresimOlcumDegeriRequest { GurultuTitresimUid = plan.Uid, OlcumYeriUid = kaynak.Uid }).Items.Single(x => x.Uid == deger.Uid).Deger2);
            // A method Uid that matches no MKPM makes the add fail with NotFound.
            deger.ParametreUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddGurultuTitresimOlcumDegeri(deger).Status);

            Assert.IsTrue(_service.DeleteGurultuOlcumBilgisi(olcum).Status.IsSuccess);
            var kaynaksiz = _service.DeleteGurultuKaynakBilgisi(kaynak);
            // Deleting the source returns the plan with its remaining sources, which is none here.
            Assert.AreEqual(0, kaynaksiz.Item.KaynakBilgileri.Count);
            // The session's source is gone, so re-adding the session reports NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddGurultuOlcumBilgisi(olcum).Status);
        }

        [Test]
        public void G2_ListSearchExport()
        {
            // A fixed day, 2033-09-20, so that the September 2033 filter range below contains it.
            var plan = Kaydet(Plan(new DateTime(2033, 9, 20)));

            // The laboratory has no other plans, so listing by laboratory must return this plan
            // alone.
            Assert.AreEqual(plan.Uid, _service.GetGurultuTitresimler(new GurultuTitresimRequest { Guncelleyen = 1, LaboratuvarUid = _laboratuvar.Uid }).Items.Single().Uid);
            // Positional filters are page 1, parameter, scope Gurultu, reason, province, draft
            // status, and a 2033-09-01 to 2033-09-30 range. The helper's plan must carry the same
            // reason.
            var sayfa = _service.GetGurultuTitresimlerFiltreli(new GurultuTitresimRequest { Guncelleyen = 1, IlId = OlcumVerisi.IlId }, 1, _mkpm.ParametreUid, OlcumKapsami.Gurultu.Value, OlcumNedeni.YetkiliMerciTalebi.Value, OlcumVerisi.IlId, EmisyonStatusu.Taslak.Value, "2033-09-01", "2033-09-30").Result;
            Assert.AreEqual(plan.Uid, sayfa.Items.Single().Uid);
            // With the other filters at 0 and null, only the scope differs from a match; Titresim
            // must exclude this noise plan.
            Assert.AreEqual(0, _service.GetGurultuTitresimlerFiltreli(new GurultuTitresimRequest { Guncelleyen = 1, Uid = plan.Uid }, 1, null, OlcumKapsami.Titresim.Value, 0, 0, 0, null, null).Result.TotalCount);
            // The start date equals the plan day and still includes it.
            var excel = _service.GetGurultuTitresimlerFiltreliExcel(new GurultuTitresimRequest { Guncelleyen = 1, Uid = plan.Uid }, _mkpm.ParametreUid, 0, 0, 0, 0, "2033-09-20", null);
            Assert.AreEqual(OlcumVerisi.IlAdi, excel.Items.Single().IlMudurlugu);
            // A list request with neither laboratory nor Uid is rejected.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetGurultuTitresimler(new GurultuTitresimRequest { Guncelleyen = 1 }).Status);
        }

        [Test]
        public void E2_StaffAndDeviceBookedOnANoiseMeasurement_AreFound()
        {
            var gun = DateTime.Today.AddDays(40);
            Kaydet(Plan(gun));
            var emisyon = TestDatabase.Service<EmisyonService>();
            // The window runs one hour either side of midnight on the plan day. A new EmisyonUid
            // keeps the booked plan from being treated as the one being checked.
            var kontrol = new EmisyonGunKontrolRequest { EmisyonUid = Guid.NewGuid().ToNoDashString(), LaboratuvarUid = _laboratuvar.Uid, LaboratuvarPersoneliUid = _personel.Uid, LaboratuvarCihaziUid = _cihaz.Uid, Tarih = gun, OlcumBaslangicTarihi = gun.AddHours(-1), OlcumBitisTarihi = gun.AddHours(1) };

            // Both staff and device booked on the noise plan must be found by the noise-specific
            // checks.
            Assert.AreEqual(_personel.Uid, emisyon.EmisyonPersonelGunForGurultuTitresim(kontrol).Item.LaboratuvarPersoneliUid);
            Assert.AreEqual(_cihaz.Uid, emisyon.EmisyonGurultuCihazSaat(kontrol).Item.LaboratuvarCihaziUid);
            // emission and immission checks leave the noise team out
            Assert.AreEqual(ResponseStatus.NotFound, emisyon.EmisyonImisyonCihazGun(kontrol).Status);
            Assert.AreEqual(ResponseStatus.NotFound, emisyon.EmisyonPersonelGunForGurultu(kontrol).Status);
        }

        [Test]
        public void E6_NoiseCancellationApproved_CancelsTheNoiseMeasurement()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(50)));
            var emisyon = TestDatabase.Service<EmisyonService>();
            var request = OlcumKaydiIptalBasvurusuHelper.GetOlcumKaydiIptalBasvurusuRequest(kayitNumarasiUid: plan.Uid, laboratuvarUid: _laboratuvar.Uid);
            // Partial cancellation; unlike the immission test, OlcumTuruId is left as the helper
            // sets it.
            request.IptalTuruId = IptalTuru.KismiIptal.Value;
            request.IlMudurluguId = OlcumVerisi.IlId;

            Assert.IsTrue(emisyon.AddOlcumKaydiIptalBasvurusu(request).Status.IsSuccess);
            Assert.AreEqual(OlcumVerisi.IlAdi, _service.IptalBasvurusuIlMudurlugu(plan).Item.IlMudurlugu);
            // Approval must set the plan to IptalEdildi, even for a partial cancellation.
            Assert.IsTrue(emisyon.OlcumKaydiIptalBasvurusuOnay(request).Status.IsSuccess);
            Assert.AreEqual(EmisyonStatusu.IptalEdildi.Value, _service.GetGurultuTitresim(plan).Item.EmisyonStatusuId);
            // A separate context reads the stored row directly, so the check does not go through
            // the service's mapping.
            using (var context = new Syvaza.Data.SyvazaDbContext())
            {
                var kayit = context.Set<GurultuTitresim>().Single(x => x.Uid == plan.Uid);
                Assert.AreEqual("Akustik Gürültü", kayit.OlcumTuru);
                Assert.AreEqual(plan.Guncelleyen, kayit.Olusturan);
            }
            // A request without a Uid is rejected before any lookup.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.IptalBasvurusuIlMudurlugu(new GurultuTitresimRequest { Guncelleyen = 1 }).Status);
        }
    }
}
