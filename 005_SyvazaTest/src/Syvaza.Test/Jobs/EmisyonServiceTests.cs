/*
 * Integration tests for the emission service, run against the shared test database through
 * TestDatabase. A once-per-fixture step seeds provinces and a fixed emission parameter, and a
 * per-test step builds a laboratory with one staff member, one device and one MKPM. Most tests
 * first save a plan through Plan and Kaydet, then link a facility source through Kaynak, then add
 * parameters, sessions or values against the Uids those requests carry. The later steps find their
 * rows only through those Uids, so that order holds throughout. Tests don't depend on each other's
 * data, apart from the seeded parameter and the shared database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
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
        /// <summary>
        /// These five fields are set again before every test by the SetUp method, so a test never
        /// sees the service instance or the laboratory fixtures of an earlier test.
        /// </summary>
        private EmisyonService _service;
        private Laboratuvar _laboratuvar;
        private LaboratuvarPersoneli _personel;
        private LaboratuvarCihazi _cihaz;
        private MKPM _mkpm;

        [OneTimeSetUp]
        public void Iller()
        {
            OlcumVerisi.Il();
            // The Any check lets the seeding run only when no parameter with this description
            // exists yet. A database reused across runs therefore doesn't get a second copy, which
            // could change how many values a parameter yields later.
            if (!TestDatabase.Context.Set<Parametre>().Any(x => x.Aciklama == "Emisyon için"))
                OlcumVerisi.SabitEmisyonParametresi();
        }

        [SetUp]
        public void Laboratuvar()
        {
            _service = TestDatabase.Service<EmisyonService>();
            // Staff, device and MKPM are all taken after the laboratory because the first two are
            // created for it. Plan also refers to all four by Uid.
            _laboratuvar = OlcumVerisi.Laboratuvar();
            _personel = OlcumVerisi.Personel(_laboratuvar);
            _cihaz = OlcumVerisi.Cihaz(_laboratuvar);
            _mkpm = OlcumVerisi.Mkpm();
        }

        // A plan as the first step's form sends it: group, reason, dates, province, team and the parameters to measure.
        private EmisyonRequest Plan(DateTime baslangic, int gun = 1)
        {
            // The helper's request carries the laboratory Uid. The lines below override status,
            // type and audit result, so the filter in E4 can match on Taslak, MerkezKaydi and
            // DenetimYapilmadi.
            var request = EmisyonGenelBilgilerHelper.GetEmisyonRequest(_laboratuvar.Uid);
            request.EmisyonStatusuId = EmisyonStatusu.Taslak.Value;
            request.EmisyonTuruId = EmisyonTuru.MerkezKaydi.Value;
            request.DenetimSonucuId = DenetimSonucu.DenetimYapilmadi.Value;
            request.OlcumBaslangicTarihi = baslangic;
            // gun counts calendar days inclusively, so the end date is start plus gun − 1 days.
            // With the default of 1 the plan starts and ends on the same day. With gun = 3 it ends
            // two days after the start, which gives the 3-day span used by E2's booking check.
            request.OlcumBitisTarihi = baslangic.AddDays(gun - 1);
            request.IlId = OlcumVerisi.IlId;
            request.TesisId = 4242;
            request.LaboratuvarPersonelleri.Add(_personel.Uid);
            request.LaboratuvarCihazlari.Add(_cihaz.Uid);
            // An OlcumSuresi of 3 is later read back by EmisyonOlcumSuresi in E1_PlanUpdated,
            // which expects exactly 3.
            request.EklenicekBelgeParametreleri.Add(new EmisyonBelgeParametresiDto { MKPMUid = _mkpm.Uid, LaboratuvarUid = _laboratuvar.Uid, OlcumSuresi = 3 });
            return request;
        }

        private EmisyonKaynakBilgisiRequest Kaynak(EmisyonRequest emisyon)
        {
            var kaynak = KaynakHelper.GetKaynakRequest();
            // The facility source must exist before the link request is built, because the link
            // refers to kaynak.Uid. The link itself isn't stored here: callers must pass the
            // result to AddEmisyonKaynakBilgisi.
            Assert.IsTrue(_service.AddKaynak(kaynak).Status.IsSuccess);
            var request = EmisyonKaynakBilgisiHelper.GetEmisyonKaynakBilgisiRequest(kaynakUid: kaynak.Uid, laboratuvarUid: _laboratuvar.Uid);
            request.EmisyonUid = emisyon.Uid;
            // The source number "K-1" is checked again in the Word test. There it is printed in
            // front of the source name as "K-1 Deneme kaynak".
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
            // The working allowance is days × staff × 11 hours. For this one-day plan with one
            // staff member that is 1 × 1 × 11 = 11. E1_PlanUpdated checks the same product with 3
            // days and 2 staff.
            Assert.AreEqual(11, added.Item.CalismaHakki);
            EmisyonGenelBilgilerHelper.AssertEmisyonDto(_service.GetEmisyonAdim1Detay(plan), plan);
            // Each read-back query is keyed by the plan's Uid. So these counts reflect only the
            // one staff member, device, MKPM and date range that Plan attached.
            Assert.AreEqual(1, _service.GetEmisyonPersonelleri(new EmisyonLaboratuvarPersoneliRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(1, _service.GetEmisyonCihazlari(new EmisyonLaboratuvarCihaziRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(_mkpm.Uid, _service.GetEmisyonMKPMTable(new EmisyonBelgeParametresiRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Single().MKPMUid);
            Assert.AreEqual(plan.OlcumBaslangicTarihi, _service.GetEmisyonTarih(new EmisyonTarihRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Single().OlcumBaslangicTarihi);

            var kaynak = Kaynak(plan);
            var withSource = _service.AddEmisyonKaynakBilgisi(kaynak);
            EmisyonKaynakBilgisiHelper.AssertEmisyonKaynakBilgisiDto(withSource, kaynak);
            Assert.AreEqual("Deneme kaynak", withSource.Item.KaynakBilgileri.Single().Kaynak);

            // KaynakOlcumUid takes the Uid of the emission-source link request, not the facility
            // source's Uid. Parameters and values hang off that link.
            var parametre = new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = _mkpm.Uid };
            var withParameter = _service.AddEmisyonKaynakParametresi(parametre);
            Assert.IsTrue(withParameter.Status.IsSuccess, withParameter.Status.InnerDescription);
            Assert.AreEqual(_mkpm.Uid, _service.GetKaynakMKPM(parametre).Items.Single().MKPMUid);
            var degerler = _service.GetOlcumDegeriMKPM(new EmisyonOlcumDegeriRequest { EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid }).Items;
            // The test expects two value rows for this MKPM after one parameter is added, and at
            // least one of them of the fixed-value type. That ties this check to the parameter
            // seeded in the one-time setup.
            Assert.AreEqual(2, degerler.Count(x => x.MKPMUid == _mkpm.Uid));
            Assert.IsTrue(degerler.Any(x => x.DegerTuruId == DegerTuru.SabitDeger.Value));

            // The session request gets the emission Uid and the team here, so the session belongs
            // to this plan and books the same staff member and device.
            var olcum = EmisyonOlcumBilgisiHelper.GetEmisyonOlcumBilgisiRequest(kaynak.KaynakUid, _laboratuvar.Uid);
            olcum.EmisyonUid = plan.Uid;
            olcum.LaboratuvarCihazlari = new List<string> { _cihaz.Uid };
            olcum.LaboratuvarPersonelleri = new List<string> { _personel.Uid };
            var withSession = _service.AddEmisyonOlcumBilgisi(olcum);
            Assert.IsTrue(withSession.Status.IsSuccess, withSession.Status.InnerDescription);
            Assert.AreEqual(olcum.Uid, _service.GetEmisyonKaynakOlcum(new EmisyonOlcumBilgisiRequest { EmisyonUid = plan.Uid, Guncelleyen = 1 }).Items.Single().Uid);

            var deger = degerler.First(x => x.MKPMUid == _mkpm.Uid);
            // All three readings and the average are sent in the request. The service isn't asked
            // to compute the mean: the test only checks that "14" is stored and returned. For
            // reference, (12 + 14 + 16) / 3 = 14.
            var guncellenen = _service.UpdateEmisyonOlcumDegeri(new EmisyonOlcumDegeriRequest { Uid = deger.Uid, Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, Deger1 = "12", Deger2 = "14", Deger3 = "16", OrtalamaDeger = "14", BirimId = LimitBirimi.Yuzde.Value });
            Assert.IsTrue(guncellenen.Status.IsSuccess);
            Assert.AreEqual("14", guncellenen.Item.OrtalamaDeger);

            // The status change needs only Uid, updater and the new status id. The test expects
            // the returned item to carry the Aktif value.
            var status = _service.UpdateEmisyonStatusu(new EmisyonRequest { Uid = plan.Uid, Guncelleyen = 1, EmisyonStatusuId = EmisyonStatusu.Aktif.Value });
            Assert.AreEqual(EmisyonStatusu.Aktif.Value, status.Item.EmisyonStatusuId);

            // The deletion check is only bounded here. The test accepts either value before it
            // deletes the record.
            Assert.That(_service.EmisyonSilmeKontrol(plan), Is.InRange(9, 10));
            Assert.IsTrue(_service.DeleteBasvuru(plan).Status.IsSuccess);
            // After DeleteBasvuru the plan can no longer be fetched. The test expects NotFound
            // rather than an inactive record.
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetEmisyon(plan).Status);
        }
        /// <summary>
        /// Kaydet saves a plan, fails the test with the service's status text if saving fails, and
        /// returns the same request. The request's Uid then serves as the key for later calls.
        /// </summary>
        private EmisyonRequest Kaydet(EmisyonRequest plan)
        {
            var added = _service.AddOrUptadeEmisyon(plan);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            return plan;
        }

        [Test]
        public void E2_StaffAndDeviceBookedOnAnotherEmissionThatDay_AreFound()
        {
            var gun = DateTime.Today.AddDays(30);
            // The first plan covers gun to gun + 2 (three days) and the second covers only gun +
            // 2. Both book the same staff member and device, so the two bookings overlap on the
            // third day.
            var ilk = Kaydet(Plan(gun, 3));
            var ikinci = Kaydet(Plan(gun.AddDays(2)));
            // Two plans saved by the same laboratory must get different registration numbers.
            Assert.AreNotEqual(_service.GetEmisyon(ilk).Item.KayitNumarasi, _service.GetEmisyon(ikinci).Item.KayitNumarasi);
            // The check asks about 09:00 on gun + 2. That time lies inside the first plan's range,
            // so the staff member and device are expected to be found as booked elsewhere, even
            // though the request names the second plan.
            var kontrol = new EmisyonGunKontrolRequest { EmisyonUid = ikinci.Uid, LaboratuvarUid = _laboratuvar.Uid, LaboratuvarPersoneliUid = _personel.Uid, LaboratuvarCihaziUid = _cihaz.Uid, Tarih = gun.AddDays(2).AddHours(9) };

            // All four booking queries below get the same request. The two staff checks and the
            // two device checks must each report the booked Uid.
            Assert.AreEqual(_personel.Uid, _service.EmisyonPersonelGun(kontrol).Item.LaboratuvarPersoneliUid);
            Assert.AreEqual(_personel.Uid, _service.EmisyonPersonelGunForGurultu(kontrol).Item.LaboratuvarPersoneliUid);
            Assert.AreEqual(_cihaz.Uid, _service.EmisyonCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            Assert.AreEqual(_cihaz.Uid, _service.EmisyonImisyonCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            // 3 days x 1 team x 11 hours, less the 2 hours the source parameter takes
            var kaynak = Kaynak(ilk);
            // The link and parameter results aren't asserted. They exist only so that the
            // allowance calculation below has a source parameter to subtract.
            _service.AddEmisyonKaynakBilgisi(kaynak);
            _service.AddEmisyonKaynakParametresi(new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = ilk.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = _mkpm.Uid });
            Assert.AreEqual(33 - 2, _service.EmisyonCalismaHesabi(ilk));
        }

        [Test]
        public void E2_BookingChecks_OtherDaysAndOtherStaffAreFree()
        {
            var gun = DateTime.Today.AddDays(40);
            Kaydet(Plan(gun));
            var baskaPersonel = OlcumVerisi.Personel(_laboratuvar);
            // The check uses a random emission Uid that was never stored and the day after the
            // one-day plan. So neither the staff member nor the device has a booking on that date.
            var kontrol = new EmisyonGunKontrolRequest { EmisyonUid = Guid.NewGuid().ToNoDashString(), LaboratuvarUid = _laboratuvar.Uid, LaboratuvarPersoneliUid = _personel.Uid, LaboratuvarCihaziUid = _cihaz.Uid, Tarih = gun.AddDays(1) };

            // For a free day the test expects a null item, not a failing status.
            Assert.IsNull(_service.EmisyonPersonelGun(kontrol).Item);
            Assert.IsNull(_service.EmisyonCihazGun(kontrol).Item);
            kontrol.Tarih = gun;
            kontrol.LaboratuvarPersoneliUid = baskaPersonel.Uid;
            // On the plan's own day a staff member who isn't on the plan must give NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.EmisyonPersonelGun(kontrol).Status);
            // noise measurements book staff as type 3, emission ones as type 1
            Assert.AreEqual(ResponseStatus.NotFound, _service.EmisyonPersonelGunForGurultuTitresim(new EmisyonGunKontrolRequest { EmisyonUid = kontrol.EmisyonUid, LaboratuvarUid = _laboratuvar.Uid, LaboratuvarPersoneliUid = _personel.Uid, Tarih = gun }).Status);
            // An emission Uid with no stored plan yields an allowance of 0.
            Assert.AreEqual(0, _service.EmisyonCalismaHesabi(new EmisyonRequest { Uid = kontrol.EmisyonUid }));
        }

        [Test]
        public void E2_MeasurementSessions_OverlapAndHoursOfTheDay()
        {
            // The day starts at 08:00, and the plan itself is saved for the date alone, without
            // the hours.
            var gun = DateTime.Today.AddDays(50).AddHours(8);
            var plan = Kaydet(Plan(gun.Date));
            var kaynak = Kaynak(plan);
            _service.AddEmisyonKaynakBilgisi(kaynak);
            var olcum = EmisyonOlcumBilgisiHelper.GetEmisyonOlcumBilgisiRequest(kaynak.KaynakUid, _laboratuvar.Uid);
            olcum.EmisyonUid = plan.Uid;
            olcum.OlcumBaslangicTarihi = gun;
            // The first session runs from 08:00 to 12:00, four hours, with the set-up staff
            // member.
            olcum.OlcumBitisTarihi = gun.AddHours(4);
            olcum.LaboratuvarPersonelleri = new List<string> { _personel.Uid };
            Assert.IsTrue(_service.AddEmisyonOlcumBilgisi(olcum).Status.IsSuccess);

            // The new range 10:00–13:00 overlaps the stored 08:00–12:00 session from 10:00 to
            // 12:00. The random emission Uid makes this a check for another emission.
            var kontrol = new EmisyonGunKontrolRequest { EmisyonUid = Guid.NewGuid().ToNoDashString(), LaboratuvarPersoneliUid = _personel.Uid, LaboratuvarCihaziUid = _cihaz.Uid, OlcumBaslangicTarihi = gun.AddHours(2), OlcumBitisTarihi = gun.AddHours(5) };
            Assert.AreEqual(_personel.Uid, _service.EmisyonOlcumBilgisiPersonelGun(kontrol).Item.LaboratuvarPersoneliUid);
            Assert.AreEqual(_cihaz.Uid, _service.EmisyonOlcumBilgisiCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            // the booked session's 4 hours and the new one's 3 on the same day
            Assert.AreEqual(7, _service.EmisyonOlcumBilgisiPersonelGunMax11Saat(kontrol));
            // a check inside a booked session finds it, and the day's hours count every session of the staff member
            olcum.Uid = Guid.NewGuid().ToNoDashString();
            olcum.OlcumBaslangicTarihi = gun.AddHours(5);
            olcum.OlcumBitisTarihi = gun.AddHours(8);
            Assert.IsTrue(_service.AddEmisyonOlcumBilgisi(olcum).Status.IsSuccess);
            // After a second session from 13:00 to 16:00 is stored, the check 09:00–11:00 lies
            // inside the first session. The day total is then 4 + 3 booked hours plus the 2 new
            // ones, which makes 9.
            kontrol.OlcumBaslangicTarihi = gun.AddHours(1);
            kontrol.OlcumBitisTarihi = gun.AddHours(3);
            Assert.AreEqual(_personel.Uid, _service.EmisyonOlcumBilgisiPersonelGun(kontrol).Item.LaboratuvarPersoneliUid);
            Assert.AreEqual(_cihaz.Uid, _service.EmisyonOlcumBilgisiCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            Assert.AreEqual(4 + 3 + 2, _service.EmisyonOlcumBilgisiPersonelGunMax11Saat(kontrol));
        }

        [Test]
        public void E3_SourceInfoWordDocument_IsADocxWithSourcesAndValues()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(60)));
            var kaynak = Kaynak(plan);
            _service.AddEmisyonKaynakBilgisi(kaynak);
            _service.AddEmisyonKaynakParametresi(new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = _mkpm.Uid });

            // The document is requested by emission Uid only. The source, its number and its
            // parameter all come from what was stored above.
            var word = _service.GetEmisyonKaynakBilgileriWord(new EmisyonRequest { Uid = plan.Uid, Guncelleyen = 1 });

            // The returned bytes are opened read-only from memory, so the assertions run on the
            // package exactly as the service produced it.
            using (var document = WordprocessingDocument.Open(new MemoryStream(word.Data), false))
            {
                var text = document.MainDocumentPart.Document.Body.InnerText;
                StringAssert.Contains("BACA ÇAPI", text);
                StringAssert.Contains("K-1 Deneme kaynak", text);
                StringAssert.Contains(_mkpm.Parametre, text);
                // The Open XML validator must report no errors. Its descriptions are collected so
                // that a failure shows them.
                CollectionAssert.IsEmpty(new OpenXmlValidator().Validate(document).Select(x => x.Description));
            }
            // Without an emission Uid the document request is rejected as invalid.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetEmisyonKaynakBilgileriWord(new EmisyonRequest { Guncelleyen = 1 }).Status);
        }

        [Test]
        public void E4_ListSearchExport()
        {
            // A fixed date in March 2031 lets the date-range filters below include or exclude the
            // plan by month.
            var plan = Kaydet(Plan(new DateTime(2031, 3, 10)));

            Assert.AreEqual(plan.Uid, _service.GetEmisyon(plan).Item.Uid);
            // Single() needs this laboratory to have exactly one emission. The laboratory is set
            // up again before each test, and this test saves only one plan.
            Assert.AreEqual(plan.Uid, _service.GetEmisyonlar(new EmisyonRequest { Guncelleyen = 1, LaboratuvarUid = _laboratuvar.Uid }).Items.Single().Uid);
            // The filter values repeat what Plan set: province, Taslak status, the laboratory,
            // DenetimYapilmadi, MerkezKaydi and a March 2031 range. Result waits for the
            // asynchronous page.
            var sayfa = _service.GetEmisyonlarFiltreli(new EmisyonRequest { Guncelleyen = 1 }, 1, _mkpm.ParametreUid, EmisyonGrubu.A.Value, OlcumNedeni.YetkiliMerciTalebi.Value, OlcumVerisi.IlId, EmisyonStatusu.Taslak.Value, _laboratuvar.Uid, 0, DenetimSonucu.DenetimYapilmadi.Value, EmisyonTuru.MerkezKaydi.Value, "2031-03-01", "2031-03-31").Result;
            Assert.AreEqual(plan.Uid, sayfa.Items.Single().Uid);
            // With the start bound moved to 2031-04-01, the March plan must not be counted.
            Assert.AreEqual(0, _service.GetEmisyonlarFiltreli(new EmisyonRequest { Guncelleyen = 1 }, 1, null, 0, 0, 0, 0, _laboratuvar.Uid, 0, 0, 0, "2031-04-01", null).Result.TotalCount);
            // The Excel listing takes the province from the request and only an end date. It must
            // still return the plan with the seeded province name.
            var excel = _service.GetEmisyonlarFiltreliExcel(new EmisyonRequest { Guncelleyen = 1, IlId = OlcumVerisi.IlId }, _mkpm.ParametreUid, 0, 0, 0, 0, _laboratuvar.Uid, 0, 0, 0, null, "2031-03-31");
            Assert.AreEqual(OlcumVerisi.IlAdi, excel.Items.Single().IlMudurlugu);
            // A listing without a laboratory Uid is rejected as invalid.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetEmisyonlar(new EmisyonRequest { Guncelleyen = 1 }).Status);
        }

        [Test]
        public void E5_FacilitySources_FuelTypesAndSiteSketch()
        {
            var request = KaynakHelper.GetKaynakRequest();
            // Fuel types are sent as the string form of their enum values. The read-back returns
            // display names, which is why the expected set is "Kömür" and "Doğal Gaz".
            request.YakitTurleri = new List<string> { YakitTuru.Komur.Value.ToString(), YakitTuru.DogalGaz.Value.ToString() };
            // Single() on the firm's sources needs this firm id to have no other source.
            // Random.Next excludes int.MaxValue, so the id falls in [100000, int.MaxValue).
            request.FirmaId = new Random().Next(100000, int.MaxValue);
            KaynakHelper.AssertKaynakDto(_service.AddKaynak(request), request);
            CollectionAssert.AreEquivalent(new[] { "Kömür", "Doğal Gaz" }, _service.GetKaynakYakitTurleri(new KaynakYakitTuruRequest { Guncelleyen = 1, KaynakUid = request.Uid }).Items.Select(x => x.YakitTuru));

            KaynakHelper.UpdateKaynakRequest(request);
            // The helper changes the request in place. The update and the following get are both
            // checked against the changed values.
            KaynakHelper.AssertKaynakDtoForUpdate(_service.UpdateKaynak(request), request);
            KaynakHelper.AssertKaynakDto(_service.GetKaynak(request), request);
            Assert.AreEqual(1, _service.GetKaynaklar(new KaynakRequest { Uid = request.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(request.Uid, _service.GetFirmaveTesisKaynaklari(new KaynakRequest { FirmaId = request.FirmaId }).Items.Single().Uid);

            // The sketch points at the source through KaynakUid. DosyaUid is random, so no stored
            // file is involved.
            var kroki = new KaynakTesisKrokisiRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, KaynakUid = request.Uid, DosyaUid = Guid.NewGuid().ToNoDashString(), DosyaAdi = "kroki.pdf", ReferansTablo = "Kaynak" };
            Assert.IsTrue(_service.AddKaynakTesisKrokisiDosya(kroki).Status.IsSuccess);
            Assert.AreEqual("kroki.pdf", _service.GetTesisKrokisiDosya(new KaynakTesisKrokisiRequest { Guncelleyen = 1, KaynakUid = request.Uid }).Items.Single().DosyaAdi);

            Assert.IsTrue(_service.DeleteKaynak(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetKaynak(request).Status);
            // Once the source is deleted, a new sketch with a fresh Uid must fail with
            // InvalidRelatedEntity.
            kroki.Uid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddKaynakTesisKrokisiDosya(kroki).Status);
        }

        private OlcumKaydiIptalBasvurusuRequest IptalBasvurusu(EmisyonRequest plan)
        {
            // The request refers to the plan through its Uid as the registration-number key. It is
            // marked as an emission cancellation for the seeded province.
            var request = OlcumKaydiIptalBasvurusuHelper.GetOlcumKaydiIptalBasvurusuRequest(kayitNumarasiUid: plan.Uid, laboratuvarUid: _laboratuvar.Uid);
            request.OlcumTuruId = OlcumTuru.Emisyon.Value;
            request.IptalTuruId = IptalTuru.Iptal.Value;
            request.IlMudurluguId = OlcumVerisi.IlId;
            return request;
        }

        [Test]
        public void E6_CancellationRequest_ApprovedCancelsTheEmission()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(70)));
            var request = IptalBasvurusu(plan);

            var added = _service.AddOlcumKaydiIptalBasvurusu(request);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            Assert.AreEqual(OlcumVerisi.IlAdi, added.Item.IlMudurlugu);
            OlcumKaydiIptalBasvurusuHelper.AssertOlcumKaydiIptalBasvurusuDto(_service.GetOlcumKaydiIptalBasvurusu(request), request);
            Assert.IsTrue(_service.GetOlcumKaydiIptalBasvurulari(new OlcumKaydiIptalBasvurusuRequest { Guncelleyen = 1, LaboratuvarUid = _laboratuvar.Uid }).Items.Any(x => x.Uid == request.Uid));

            // Approving the request must set its status to Onaylandi and also set the emission's
            // own status to IptalEdildi.
            var onay = _service.OlcumKaydiIptalBasvurusuOnay(request);
            Assert.AreEqual(IptalStatusu.Onaylandi.Value, onay.Item.IptalStatusuId);
            Assert.AreEqual(EmisyonStatusu.IptalEdildi.Value, _service.GetEmisyon(plan).Item.EmisyonStatusuId);
        }

        [Test]
        public void E6_CancellationRequest_RejectedOrInvalid()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(75)));
            var request = IptalBasvurusu(plan);
            _service.AddOlcumKaydiIptalBasvurusu(request);

            // Rejecting the request changes only the request's status. The emission keeps its
            // Taslak status.
            Assert.AreEqual(IptalStatusu.RedEdildi.Value, _service.OlcumKaydiIptalBasvurusuRed(request).Item.IptalStatusuId);
            Assert.AreEqual(EmisyonStatusu.Taslak.Value, _service.GetEmisyon(plan).Item.EmisyonStatusuId);
            Assert.AreEqual(ResponseStatus.NotFound, _service.OlcumKaydiIptalBasvurusuOnay(new OlcumKaydiIptalBasvurusuRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1 }).Status);

            var baska = IptalBasvurusu(plan);
            // 99 is treated here as a province id that doesn't exist, so the request fails with
            // InvalidRelatedEntity.
            baska.IlMudurluguId = 99;
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOlcumKaydiIptalBasvurusu(baska).Status);
            baska = IptalBasvurusu(plan);
            baska.KayitNumarasiUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddOlcumKaydiIptalBasvurusu(baska).Status);
            // The record Uid is still unknown, yet the test expects InvalidRequest. A zero updater
            // must therefore be rejected before the record is looked up.
            baska.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddOlcumKaydiIptalBasvurusu(baska).Status);
        }

        private DenetimEmisyonImisyonRequest Denetim(EmisyonRequest plan)
        {
            // An audit of the plan, dated May 2031 so that the filtered query in E7 can match it
            // on a May range. All result fields say Uygun even where a nonconformity reason is
            // filled in.
            return new DenetimEmisyonImisyonRequest
            {
                Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true,
                DenetimKayitNumarasi = "D-1", DenetimTarihi = new DateTime(2031, 5, 6), IlId = OlcumVerisi.IlId, Il = OlcumVerisi.IlAdi,
                DenetimTuruId = DenetimTuru.Emisyon.Value, KurumTuruId = DenetimYapanKurum.Il.Value, DenetimSonucuId = DenetimSonucu.Olumlu.Value,
                KaynakBilgisiSonucId = DenetimOlcumSonucu.Uygun.Value, KaynakBilgisiUygunsuzlukNedeniId = UygunsuzlukNedeni.PersonelYetkinDegil.Value,
                TarihSonucId = DenetimOlcumSonucu.Uygun.Value, TarihUygunsuzlukNedeniId = UygunsuzlukNedeni.PersonelYetkinDegil.Value,
                KisiBilgisiSonucId = DenetimOlcumSonucu.Uygun.Value, KisiBilgisiUygunsuzlukNedeniId = UygunsuzlukNedeni.PersonelYetkinDegil.Value,
                CihazBilgisiSonucId = DenetimOlcumSonucu.Uygun.Value, CihazBilgisiUygunsuzlukNedeniId = UygunsuzlukNedeni.CihazArizali.Value,
                ParametreSonucId = DenetimOlcumSonucu.Uygun.Value, ParametreUygunsuzlukNedeniId = UygunsuzlukNedeni.CihazUygunDegil.Value,
                LaboratuvarUid = _laboratuvar.Uid, OlcumNumarasiUid = plan.Uid
            };
        }

        [Test]
        public void E7_FieldAudit_RecordFindFilterDelete()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(80)));
            var request = Denetim(plan);

            var added = _service.AddEmisyonDenetim(request);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            Assert.AreEqual("D-1", _service.GetEmisyonDenetim(request).Item.DenetimKayitNumarasi);
            Assert.IsTrue(_service.GetEmisyonDenetimler(new DenetimEmisyonImisyonRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == request.Uid));
            // The filter repeats the laboratory, the May 2031 range, the audit type, the province
            // and the Olumlu result. Single() expects only this audit to match.
            var sayfa = _service.GetFiltreliEmisyonDenetimler(new DenetimEmisyonImisyonRequest { Guncelleyen = 1 }, 1, _laboratuvar.Uid, "2031-05-01", "2031-05-31", DenetimTuru.Emisyon.Value, OlcumVerisi.IlId, 0, DenetimSonucu.Olumlu.Value).Result;
            Assert.AreEqual(request.Uid, sayfa.Items.Single().Uid);

            Assert.IsTrue(_service.DeleteDenetimEmisyonImisyon(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetEmisyonDenetim(request).Status);
        }

        [Test]
        public void E7_FieldAudit_UnknownMeasurementOrReport()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(85)));
            var request = Denetim(plan);
            // An audit of a measurement that doesn't exist must fail with NotFound.
            request.OlcumNumarasiUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddEmisyonDenetim(request).Status);
            request = Denetim(plan);
            // A report Uid that doesn't exist gives InvalidRelatedEntity instead. Because this
            // audit is never stored, deleting it afterwards gives NotFound.
            request.DenetimRaporuUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddEmisyonDenetim(request).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteDenetimEmisyonImisyon(request).Status);
        }

        [Test]
        public void E8_SubcontractedMeasurement_PartnerStaffAndDevicesAssigned()
        {
            var ortak = OlcumVerisi.Laboratuvar();
            var ortakPersonel = OlcumVerisi.Personel(ortak);
            var ortakCihaz = OlcumVerisi.Cihaz(ortak);
            // the laboratory takes the plan's parameter from its partner (the lab's cooperation step)
            Assert.IsTrue(TestDatabase.Service<LaboratuvarService>().AddLaboratuvarIsbirligiParametresi(new LaboratuvarDetayAdim5Request { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, LaboratuvarUid = _laboratuvar.Uid, IsbirligiLaboratuvarUid = ortak.Uid, IsbirligiTipiId = IsbirligiTipi.Yurtici.Value, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1), LaboratuvarMKPMleri = new List<string> { _mkpm.Uid } }).Status.IsSuccess);
            var plan = Kaydet(Plan(DateTime.Today.AddDays(90)));
            // Saving the same plan a second time with the same Uid takes the update path, which
            // must also succeed.
            Assert.IsTrue(_service.AddOrUptadeEmisyon(plan).Status.IsSuccess);

            // Queried from the partner's side, the cooperation list must hold exactly this plan.
            Assert.AreEqual(plan.Uid, _service.GetIsbirlikleri(new IsbirligiRequest { Guncelleyen = 1, LaboratuvarUid = ortak.Uid }).Items.Single().ReferansUid);
            Assert.AreEqual(_mkpm.Uid, _service.GetIsbirligiParametreleri(new IsbirligiBelgeParametresiRequest { Guncelleyen = 1, Uid = plan.Uid, LaboratuvarUid = ortak.Uid }).Items.Single().MKPMUid);
            Assert.IsTrue(_service.AddPersonelAtamasi(new IsbirligiLaboratuvarPersoneliRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, ReferansUid = plan.Uid, LaboratuvarPersoneliUid = ortakPersonel.Uid }).Status.IsSuccess);
            Assert.IsTrue(_service.AddCihazAtamasi(new IsbirligiLaboratuvarCihaziRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, Aktif = true, ReferansUid = plan.Uid, LaboratuvarCihaziUid = ortakCihaz.Uid }).Status.IsSuccess);
            // Once a partner staff member and device are assigned, IsbirligiAtama reports the
            // assignment as done.
            Assert.IsTrue(_service.IsbirligiAtama(new IsbirligiRequest { Guncelleyen = 1, ReferansUid = plan.Uid, LaboratuvarUid = ortak.Uid }).Item.Atandi);

            // the emission's team lists its own staff and devices with the partner's
            Assert.AreEqual(2, _service.GetEmisyonLaboratuvarPersonelleri(new EmisyonLaboratuvarPersoneliRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Count);
            Assert.AreEqual(2, _service.GetEmisyonLaboratuvarCihazlari(new EmisyonLaboratuvarCihaziRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Count);
            // Assigning a staff member whose Uid doesn't exist must fail with
            // InvalidRelatedEntity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddPersonelAtamasi(new IsbirligiLaboratuvarPersoneliRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, ReferansUid = plan.Uid, LaboratuvarPersoneliUid = Guid.NewGuid().ToNoDashString() }).Status);
            // Asking about assignment for the plan's own laboratory, which isn't the partner,
            // gives NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.IsbirligiAtama(new IsbirligiRequest { Guncelleyen = 1, ReferansUid = plan.Uid, LaboratuvarUid = _laboratuvar.Uid }).Status);
        }

        [Test]
        public void E1_Plan_InvalidUnknownLaboratoryOrProvince()
        {
            var plan = Plan(DateTime.Today);
            // Each case starts from a new Plan, so only one field is wrong at a time. A zero
            // updater is rejected as an invalid request.
            plan.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddOrUptadeEmisyon(plan).Status);
            plan = Plan(DateTime.Today);
            // A laboratory Uid that doesn't exist gives NotFound.
            plan.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddOrUptadeEmisyon(plan).Status);
            plan = Plan(DateTime.Today);
            // An unknown province gives InvalidRelatedEntity with the service's own message text.
            // Because nothing was saved, the step-one detail query for this plan then gives
            // NotFound.
            plan.IlId = 99;
            var response = _service.AddOrUptadeEmisyon(plan);
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, response.Status);
            Assert.AreEqual("il tanımlı değil", response.Status.InnerDescription);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetEmisyonAdim1Detay(plan).Status);
        }

        [Test]
        public void E1_PlanUpdated_TeamAndDatesReplacedWorkingHoursFromTeam()
        {
            // The plan first covers two days with one staff member and one device.
            var plan = Kaydet(Plan(DateTime.Today.AddDays(100), 2));
            var ikinciPersonel = OlcumVerisi.Personel(_laboratuvar);
            var ikinciCihaz = OlcumVerisi.Cihaz(_laboratuvar);
            plan.LaboratuvarPersonelleri.Add(ikinciPersonel.Uid);
            plan.LaboratuvarCihazlari.Add(ikinciCihaz.Uid);
            EmisyonGenelBilgilerHelper.UpdateEmisyonRequest(plan);
            // The end date is set after the helper runs, so the plan spans three days: start,
            // start + 1 and start + 2.
            plan.OlcumBitisTarihi = plan.OlcumBaslangicTarihi.AddDays(2);

            var updated = _service.AddOrUptadeEmisyon(plan);

            Assert.IsTrue(updated.Status.IsSuccess);
            EmisyonGenelBilgilerHelper.AssertEmisyonDtoForUpdate(_service.GetFirmaveTesis(plan), plan);
            // The allowance is computed again from the new team and dates: 3 days × 2 staff × 11
            // hours = 66.
            Assert.AreEqual(3 * 2 * 11, updated.Item.CalismaHakki);
            Assert.AreEqual(2, _service.GetEmisyonPersonelleri(new EmisyonLaboratuvarPersoneliRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            Assert.AreEqual(plan.OlcumBitisTarihi, _service.GetEmisyonTarih(new EmisyonTarihRequest { Uid = plan.Uid, Guncelleyen = 1 }).Items.Single().OlcumBitisTarihi);
            // The parameter list still has the one MKPM that Plan attached. Its OlcumSuresi of 3
            // is what the next line reads back.
            Assert.AreEqual(1, _service.GetMKPM(new EmisyonBelgeParametresiRequest { Uid = plan.Uid }).Items.Count);
            Assert.AreEqual(3, _service.EmisyonOlcumSuresi(new EmisyonOlcumBilgisiRequest { Uid = plan.Uid, EmisyonUid = plan.Uid }).Item.OlcumSuresi);
        }

        [Test]
        public void E1_SystemNumber_NewEmissionTakesTheSourcesOfTheAirEmissionWithIt()
        {
            var hava = Plan(DateTime.Today.AddDays(110));
            // Only the type differs from a normal plan. This air-emission record's source is
            // expected to carry over to another emission through its system number.
            hava.EmisyonTuruId = EmisyonTuru.HavaEmisyonu.Value;
            Kaydet(hava);
            _service.AddEmisyonKaynakBilgisi(Kaynak(hava));
            var sistemNo = _service.GetEmisyon(hava).Item.SistemNumarasi;
            // The generated system number must be 10 characters long, and looking it up must
            // return exactly this emission.
            Assert.AreEqual(10, sistemNo.Length);
            Assert.AreEqual(hava.Uid, _service.GetSistemNo(new EmisyonRequest { Guncelleyen = 1, SistemNumarasi = sistemNo }).Items.Single().Uid);

            var yeni = Plan(DateTime.Today.AddDays(111));
            // Setting SistemNo on a new plan before saving it links the plan to the air emission.
            // Saving then copies that emission's source and keeps the same system number.
            yeni.SistemNo = sistemNo;
            Kaydet(yeni);

            Assert.AreEqual("Deneme kaynak", _service.GetEmisyonKaynakBilgisi(new EmisyonKaynakBilgisiRequest { Guncelleyen = 1, EmisyonUid = yeni.Uid }).Items.Single().Kaynak);
            Assert.AreEqual(sistemNo, _service.GetEmisyon(yeni).Item.SistemNumarasi);
        }

        [Test]
        public void E1_SourcesParametersSessions_DeletedOneByOneOrAll()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(120)));
            var kaynak = Kaynak(plan);
            _service.AddEmisyonKaynakBilgisi(kaynak);
            var parametre = new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = _mkpm.Uid };
            _service.AddEmisyonKaynakParametresi(parametre);
            // A second MKPM named "Azot oksitleri" is created. Its parameter is added to the same
            // source link as the first.
            var ikinci = OlcumVerisi.Mkpm("Azot oksitleri");
            _service.AddEmisyonKaynakParametresi(new EmisyonKaynakParametresiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid, MKPMUid = ikinci.Uid });
            // Two parameters give a total measurement time of 4, that is 2 per parameter, the same
            // per-parameter amount as in E2's 33 − 2.
            Assert.AreEqual(4, _service.GetEmisyonKaynakBilgisi(new EmisyonKaynakBilgisiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Single().ToplamOlcumSuresi);
            // adding the same parameter again changes nothing
            Assert.IsTrue(_service.AddEmisyonKaynakParametresi(parametre).Status.IsSuccess);
            // Adding the same parameter again succeeds but doesn't add a row, so the count stays
            // at 2.
            Assert.AreEqual(2, _service.GetEmisyonKaynakParametresi(parametre).Items.Count);

            // The parameter request deletes only its own MKPM. The second MKPM is left, and
            // deleting the first one again gives NotFound.
            Assert.IsTrue(_service.DeleteEmisyonKaynakParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(ikinci.Uid, _service.GetKaynakMKPM(parametre).Items.Single().MKPMUid);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteEmisyonKaynakParametresi(parametre).Status);
            // The delete-all call removes every parameter of the link. It also removes their value
            // rows and brings the source's total time back to 0.
            Assert.IsTrue(_service.DeleteAllEmisyonKaynakParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(0, _service.GetOlcumDegeriMKPM(new EmisyonOlcumDegeriRequest { EmisyonUid = plan.Uid, KaynakOlcumUid = kaynak.Uid }).Items.Count);
            Assert.AreEqual(0, _service.GetEmisyonKaynakBilgisi(new EmisyonKaynakBilgisiRequest { Guncelleyen = 1, EmisyonUid = plan.Uid }).Items.Single().ToplamOlcumSuresi);

            var olcum = EmisyonOlcumBilgisiHelper.GetEmisyonOlcumBilgisiRequest(kaynak.KaynakUid, _laboratuvar.Uid);
            olcum.EmisyonUid = plan.Uid;
            // The session added here is removed straight away. After that the emission has no
            // sessions left.
            _service.AddEmisyonOlcumBilgisi(olcum);
            var sonra = _service.DeleteEmisyonOlcumBilgisi(olcum);
            Assert.IsTrue(sonra.Status.IsSuccess);
            Assert.AreEqual(0, _service.GetEmisyonKaynakOlcum(new EmisyonOlcumBilgisiRequest { EmisyonUid = plan.Uid, Guncelleyen = 1 }).Items.Count);
            // The link request needs a non-zero updater before it can be deleted. After deletion
            // the returned item lists no sources.
            kaynak.Guncelleyen = 1;
            var kaynaksiz = _service.DeleteEmisyonKaynakBilgisi(kaynak);
            Assert.IsTrue(kaynaksiz.Status.IsSuccess);
            Assert.AreEqual(0, kaynaksiz.Item.KaynakBilgileri.Count);
        }

        [Test]
        public void E1_MeasuredValue_AddedForASessionAndUnknownOnes()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(130)));
            var kaynak = Kaynak(plan);
            _service.AddEmisyonKaynakBilgisi(kaynak);
            var olcum = EmisyonOlcumBilgisiHelper.GetEmisyonOlcumBilgisiRequest(kaynak.KaynakUid, _laboratuvar.Uid);
            olcum.EmisyonUid = plan.Uid;
            _service.AddEmisyonOlcumBilgisi(olcum);

            // The value is keyed to the session's Uid, and the parameter is given through the
            // MKPM's method Uid. The service is expected to resolve it back to the MKPM and the
            // source name.
            var deger = new EmisyonOlcumDegeriRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, EmisyonUid = plan.Uid, KaynakOlcumUid = olcum.Uid, ParametreUid = _mkpm.MetotUid, Deger1 = "5", OrtalamaDeger = "5", BirimId = LimitBirimi.Yuzde.Value };
            var added = _service.AddEmisyonOlcumDegeri(deger);
            Assert.IsTrue(added.Status.IsSuccess);
            Assert.AreEqual(_mkpm.Uid, added.Item.MKPMUid);
            Assert.AreEqual("Deneme kaynak", added.Item.Kaynak);

            deger.Uid = Guid.NewGuid().ToNoDashString();
            // Changing KaynakOlcumUid to an unknown session makes both adding and updating the
            // value give NotFound.
            deger.KaynakOlcumUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddEmisyonOlcumDegeri(deger).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.UpdateEmisyonOlcumDegeri(deger).Status);
            // A status update without an emission Uid is invalid, and deleting an emission Uid
            // that was never stored gives NotFound.
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.UpdateEmisyonStatusu(new EmisyonRequest { Guncelleyen = 1 }).Status);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteBasvuru(new EmisyonRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1 }).Status);
        }
    }
}
