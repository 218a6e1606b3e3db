/*
 * Tests the immission measurement service against the test database by taking saved draft plans
 * through measurement places, parameters, sessions, values, status, listing and cancellation.
 * OneTimeSetUp seeds the province once, and SetUp rebuilds the service, laboratory, staff member,
 * device and PM10 parameter for every test. Plan builds an unsaved request, Kaydet saves it,
 * OlcumYeri adds place "OY-1", and Olcum builds a 24-hour session on one device. A place needs a
 * saved plan; parameters and sessions need that place. Device booking checks run both through this
 * service and through EmisyonService.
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
    public class ImisyonServiceTests
    {
        /// <summary>
        /// These fields are set again in SetUp before every test, so the registration sequence
        /// below starts at 1 for the laboratory.
        /// </summary>
        private ImisyonService _service;
        private Laboratuvar _laboratuvar;
        private LaboratuvarPersoneli _personel;
        private LaboratuvarCihazi _cihaz;
        private MKPM _mkpm;

        [OneTimeSetUp]
        public void Iller()
        {
            OlcumVerisi.Il();
        }

        [SetUp]
        public void Laboratuvar()
        {
            _service = TestDatabase.Service<ImisyonService>();
            _laboratuvar = OlcumVerisi.Laboratuvar();
            _personel = OlcumVerisi.Personel(_laboratuvar);
            _cihaz = OlcumVerisi.Cihaz(_laboratuvar);
            // PM10 is the parameter every plan lists; a second one is fetched only where two are
            // needed.
            _mkpm = OlcumVerisi.Mkpm("PM10");
        }

        /// <summary>
        /// The end date is start plus gun minus 1 days. For example, gun 1 gives the same day and
        /// gun 3 gives two days later. Tests change single fields to make failures.
        /// </summary>
        private ImisyonRequest Plan(DateTime baslangic, int gun = 1)
        {
            var request = ImisyonGenelBilgilerHelper.GetImisyonRequest(_laboratuvar.Uid);
            request.EmisyonStatusuId = EmisyonStatusu.Taslak.Value;
            request.OlcumBaslangicTarihi = baslangic;
            request.OlcumBitisTarihi = baslangic.AddDays(gun - 1);
            request.IlId = OlcumVerisi.IlId;
            request.TesisId = 4343;
            request.LaboratuvarPersonelleri.Add(_personel.Uid);
            request.LaboratuvarCihazlari.Add(_cihaz.Uid);
            request.EklenicekBelgeParametreleri.Add(new EmisyonBelgeParametresiDto { MKPMUid = _mkpm.Uid, LaboratuvarUid = _laboratuvar.Uid });
            return request;
        }

        /// <summary>
        /// Returns the request, whose Uid later calls use; the service's method name is used as it
        /// stands.
        /// </summary>
        private ImisyonRequest Kaydet(ImisyonRequest plan)
        {
            var added = _service.AddOrUptadeImisyon(plan);
            Assert.IsTrue(added.Status.IsSuccess, added.Status.DisplayName + added.Status.InnerDescription);
            return plan;
        }

        /// <summary>
        /// Fixes the place number to "OY-1" so it can be read back; the helper also checks the
        /// returned DTO.
        /// </summary>
        private ImisyonOlcumYeriRequest OlcumYeri(ImisyonRequest plan)
        {
            var request = ImisyonOlcumYeriHelper.GeImisyonOlcumYeriRequest();
            request.ImisyonUid = plan.Uid;
            request.OlcumYeriNumarasi = "OY-1";
            ImisyonOlcumYeriHelper.AssertImisyonOlcumYeriDto(_service.AddImisyonOlcumYeri(request), request);
            return request;
        }

        /// <summary>
        /// Every session lasts 24 hours on the fixture's device. For example, a start of 08:00 ends
        /// at 08:00 the next day.
        /// </summary>
        private ImisyonOlcumBilgisiRequest Olcum(ImisyonRequest plan, ImisyonOlcumYeriRequest yer, DateTime baslangic)
        {
            var request = ImisyonOlcumBilgisiHelper.GetImisyonOlcumBilgisiRequest();
            request.ImisyonUid = plan.Uid;
            request.OlcumYeriUid = yer.Uid;
            request.OlcumBaslangicTarihi = baslangic;
            request.OlcumBitisTarihi = baslangic.AddHours(24);
            request.LaboratuvarCihazlari = new List<string> { _cihaz.Uid };
            return request;
        }

        [Test]
        public void I1_RecordImmission_PlanLocationParameterSessionValuesStatusDelete()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(10)));
            ImisyonGenelBilgilerHelper.AssertImisyonDto(_service.GetImisyonAdim1Detay(plan), plan);
            Assert.AreEqual(OlcumVerisi.IlAdi, _service.GetImisyon(plan).Item.IlMudurlugu);
            // registration numbers: the day in full, then the laboratory's count of that day
            Assert.AreEqual($"I-{DateTime.Today:yyyyMMdd}-{_laboratuvar.Id}-1", _service.GetImisyon(plan).Item.KayitNumarasi);
            // The second plan saved today gets sequence 2, even though it is measured 60 days
            // later.
            Assert.AreEqual($"I-{DateTime.Today:yyyyMMdd}-{_laboratuvar.Id}-2", _service.GetImisyon(Kaydet(Plan(DateTime.Today.AddDays(60)))).Item.KayitNumarasi);

            var yer = OlcumYeri(plan);
            Assert.AreEqual("OY-1", _service.GetImisyonOlcumYeri(new ImisyonOlcumYeriRequest { Guncelleyen = 1, ImisyonUid = plan.Uid }).Items.Single().OlcumYeriNumarasi);
            // The helper's place request must give "Doğu" as the X coordinate.
            Assert.AreEqual("Doğu", _service.GetImisyonKoordinatBilgisi(yer).Item.CografiKoordinatX);

            var parametre = new ImisyonOlcumYeriParametresiRequest { Guncelleyen = 1, ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid, MKPMUid = _mkpm.Uid };
            Assert.IsTrue(_service.AddImisyonOlcumYeriParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(_mkpm.Uid, _service.GetOlcumYeriMKPM(parametre).Items.Single().MKPMUid);
            // Adding the parameter must create exactly one value row for the place.
            var deger = _service.GetOlcumDegeriMKPM(new ImisyonOlcumDegeriRequest { ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid }).Items.Single();
            // The new value row starts with Deger1 set to "0".
            Assert.AreEqual("0", deger.Deger1);

            // The session starts at 08:00 on the plan's day.
            var olcum = Olcum(plan, yer, DateTime.Today.AddDays(10).AddHours(8));
            var withSession = _service.AddImisyonOlcumBilgisi(olcum);
            Assert.IsTrue(withSession.Status.IsSuccess, withSession.Status.DisplayName + withSession.Status.InnerDescription);
            ImisyonOlcumBilgisiHelper.AssertImisyonOlcumBilgisiDto(withSession, olcum);

            // The update replaces the three readings and sets the average and a percent unit on
            // the row created above.
            var guncellenen = _service.UpdateImisyonOlcumDegeri(new ImisyonOlcumDegeriRequest { Uid = deger.Uid, Guncelleyen = 1, ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid, Deger1 = "41", Deger2 = "43", Deger3 = "45", OrtalamaDeger = "43", BirimId = LimitBirimi.Yuzde.Value });
            Assert.IsTrue(guncellenen.Status.IsSuccess);
            Assert.AreEqual("43", guncellenen.Item.OrtalamaDeger);

            Assert.AreEqual(EmisyonStatusu.Aktif.Value, _service.UpdateImisyonStatusu(new ImisyonRequest { Uid = plan.Uid, Guncelleyen = 1, EmisyonStatusuId = EmisyonStatusu.Aktif.Value }).Item.EmisyonStatusuId);
            // After all the records above exist, the test accepts either 9 or 10 from
            // ImisyonSilmeKontrol, checked before BasvuruSil removes the plan.
            Assert.That(_service.ImisyonSilmeKontrol(plan), Is.InRange(9, 10));
            Assert.IsTrue(_service.BasvuruSil(plan).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.GetImisyon(plan).Status);
        }

        [Test]
        public void I1_Plan_InvalidUnknownLaboratoryOrProvince()
        {
            var plan = Plan(DateTime.Today);
            // An empty Uid is rejected as an invalid request.
            plan.Uid = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.AddOrUptadeImisyon(plan).Status);
            plan = Plan(DateTime.Today);
            plan.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddOrUptadeImisyon(plan).Status);
            plan = Plan(DateTime.Today);
            plan.IlId = 99;
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOrUptadeImisyon(plan).Status);
            plan = Plan(DateTime.Today);
            // One unknown device next to a valid one makes the whole save fail.
            plan.LaboratuvarCihazlari.Add(Guid.NewGuid().ToNoDashString());
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddOrUptadeImisyon(plan).Status);
            // Deleting a plan that was never saved reports NotFound.
            Assert.AreEqual(ResponseStatus.NotFound, _service.BasvuruSil(Plan(DateTime.Today)).Status);
        }

        [Test]
        public void I1_PlanUpdated_DatesAndTeamReplaced()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(20)));
            ImisyonGenelBilgilerHelper.UpdateImisyonRequest(plan);
            // A second device is added to the updated plan.
            plan.LaboratuvarCihazlari.Add(OlcumVerisi.Cihaz(_laboratuvar).Uid);

            var updated = _service.AddOrUptadeImisyon(plan);

            Assert.IsTrue(updated.Status.IsSuccess);
            ImisyonGenelBilgilerHelper.AssertImisyonDto(_service.GetImisyon(plan), plan);
            var kontrol = new EmisyonGunKontrolRequest { EmisyonUid = Guid.NewGuid().ToNoDashString(), LaboratuvarUid = _laboratuvar.Uid, LaboratuvarCihaziUid = plan.LaboratuvarCihazlari[1], Tarih = plan.OlcumBaslangicTarihi };
            // The added device must be reported as booked on the new start date, so the update has
            // to store the new device list.
            Assert.AreEqual(plan.LaboratuvarCihazlari[1], TestDatabase.Service<EmisyonService>().EmisyonImisyonCihazGun(kontrol).Item.LaboratuvarCihaziUid);
        }

        [Test]
        public void I1_DeviceBookedOnAnotherImmissionSession_IsFound()
        {
            // The session runs from 08:00 on day 30 to 08:00 on day 31.
            var gun = DateTime.Today.AddDays(30).AddHours(8);
            var plan = Kaydet(Plan(gun.Date));
            var yer = OlcumYeri(plan);
            _service.AddImisyonOlcumBilgisi(Olcum(plan, yer, gun));

            // The window from 20:00 to 20:00 the next day only partly overlaps the session, and
            // that is enough to count as booked.
            var kontrol = new EmisyonGunKontrolRequest { LaboratuvarCihaziUid = _cihaz.Uid, OlcumBaslangicTarihi = gun.AddHours(12), OlcumBitisTarihi = gun.AddHours(36) };
            Assert.AreEqual(_cihaz.Uid, _service.ImisyonOlcumBilgisiCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            // The window from 10:00 to 12:00 lies fully inside the session.
            kontrol.OlcumBaslangicTarihi = gun.AddHours(2);
            kontrol.OlcumBitisTarihi = gun.AddHours(4);
            Assert.AreEqual(_cihaz.Uid, _service.ImisyonOlcumBilgisiCihazGun(kontrol).Item.LaboratuvarCihaziUid);
            // A window 400 days earlier overlaps nothing; the result is a null item rather than a
            // NotFound status.
            kontrol.OlcumBaslangicTarihi = gun.AddDays(-400);
            kontrol.OlcumBitisTarihi = gun.AddDays(-399);
            Assert.IsNull(_service.ImisyonOlcumBilgisiCihazGun(kontrol).Item);
        }

        [Test]
        public void I1_LocationsParametersSessionsValues_DeletedOneByOneOrAll()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(40)));
            var yer = OlcumYeri(plan);
            var parametre = new ImisyonOlcumYeriParametresiRequest { Guncelleyen = 1, ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid, MKPMUid = _mkpm.Uid };
            _service.AddImisyonOlcumYeriParametresi(parametre);
            var ikinci = OlcumVerisi.Mkpm("Kükürt dioksit");
            _service.AddImisyonOlcumYeriParametresi(new ImisyonOlcumYeriParametresiRequest { Guncelleyen = 1, ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid, MKPMUid = ikinci.Uid });
            // Adding the same parameter again succeeds, but the count below stays at 2 (PM10 and
            // sulphur dioxide).
            Assert.IsTrue(_service.AddImisyonOlcumYeriParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(2, _service.GetImisyonOlcumYeriParametresi(parametre).Items.Count);

            Assert.IsTrue(_service.DeleteImisyonOlcumYeriParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, _service.DeleteImisyonOlcumYeriParametresi(parametre).Status);
            // DeleteAll removes the remaining parameter, and its value rows go with it, leaving
            // zero.
            Assert.IsTrue(_service.DeleteAllImisyonOlcumYeriParametresi(parametre).Status.IsSuccess);
            Assert.AreEqual(0, _service.GetOlcumDegeriMKPM(new ImisyonOlcumDegeriRequest { ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid }).Items.Count);

            // The value is added directly; ParametreUid carries the MKPM's MetotUid.
            var deger = new ImisyonOlcumDegeriRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1, ImisyonUid = plan.Uid, OlcumYeriUid = yer.Uid, ParametreUid = _mkpm.MetotUid, Deger1 = "30", OrtalamaDeger = "30", BirimId = LimitBirimi.Yuzde.Value };
            var added = _service.AddImisyonOlcumDegeri(deger);
            Assert.IsTrue(added.Status.IsSuccess);
            // Reading back uses the request's own plan and place, so the single row is the one
            // just added.
            Assert.AreEqual("30", _service.GetOlcumDegeriMKPM(deger).Items.Single().OrtalamaDeger);
            // An unknown place makes the add report NotFound.
            deger.OlcumYeriUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, _service.AddImisyonOlcumDegeri(deger).Status);

            var olcum = Olcum(plan, yer, DateTime.Today.AddDays(40));
            _service.AddImisyonOlcumBilgisi(olcum);
            Assert.IsTrue(_service.DeleteImisyonOlcumBilgisi(olcum).Status.IsSuccess);
            var yersiz = _service.DeleteImisyonOlcumYeri(yer);
            Assert.IsTrue(yersiz.Status.IsSuccess);
            // Deleting the place returns the plan with no places left.
            Assert.AreEqual(0, yersiz.Item.OlcumYerleri.Count);
            olcum.OlcumYeriUid = yer.Uid;
            // Once the place is gone, adding a session for it is rejected as InvalidRelatedEntity;
            // the noise service reports NotFound in the same case.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, _service.AddImisyonOlcumBilgisi(olcum).Status);
        }

        [Test]
        public void I2_ListSearchExport()
        {
            // A fixed day, 2032-06-15, so that the June range filter contains it.
            var plan = Kaydet(Plan(new DateTime(2032, 6, 15)));

            Assert.AreEqual(plan.Uid, _service.GetImisyonlar(new ImisyonRequest { Guncelleyen = 1, LaboratuvarUid = _laboratuvar.Uid }).Items.Single().Uid);
            // Positional filters are page 1, parameter, reason, province, draft status, and a
            // 2032-06-01 to 2032-06-30 range.
            var sayfa = _service.GetImisyonlarFiltreli(new ImisyonRequest { Guncelleyen = 1, IlId = OlcumVerisi.IlId }, 1, _mkpm.ParametreUid, OlcumNedeni.YetkiliMerciTalebi.Value, OlcumVerisi.IlId, EmisyonStatusu.Taslak.Value, "2032-06-01", "2032-06-30").Result;
            Assert.AreEqual(plan.Uid, sayfa.Items.Single().Uid);
            // A start date of 2032-07-01 falls after the plan, so nothing matches.
            Assert.AreEqual(0, _service.GetImisyonlarFiltreli(new ImisyonRequest { Guncelleyen = 1, Uid = plan.Uid }, 1, null, 0, 0, 0, "2032-07-01", null).Result.TotalCount);
            // An end date of 2032-06-30 includes the plan of the 15th.
            var excel = _service.GetImisyonlarFiltreliExcel(new ImisyonRequest { Guncelleyen = 1, Uid = plan.Uid }, _mkpm.ParametreUid, 0, 0, 0, null, "2032-06-30");
            Assert.AreEqual(OlcumVerisi.IlAdi, excel.Items.Single().IlMudurlugu);
            Assert.AreEqual(ResponseStatus.InvalidRequest, _service.GetImisyonlar(new ImisyonRequest { Guncelleyen = 1 }).Status);
            Kaydet(Plan(new DateTime(2032, 6, 16)));
            // A second plan now exists in the same province, yet filtering by Uid must still
            // return only the first.
            Assert.AreEqual(plan.Uid, _service.GetImisyonlarFiltreli(new ImisyonRequest { Guncelleyen = 1, Uid = plan.Uid, IlId = OlcumVerisi.IlId }, 1, null, 0, 0, 0, null, null).Result.Items.Single().Uid);
        }

        [Test]
        public void E6_ImmissionCancellationApproved_CancelsTheImmission()
        {
            var plan = Kaydet(Plan(DateTime.Today.AddDays(50)));
            var emisyon = TestDatabase.Service<EmisyonService>();
            var request = OlcumKaydiIptalBasvurusuHelper.GetOlcumKaydiIptalBasvurusuRequest(kayitNumarasiUid: plan.Uid, laboratuvarUid: _laboratuvar.Uid);
            // Unlike the noise test, the measurement type is set to immission and the cancellation
            // is a full one.
            request.OlcumTuruId = OlcumTuru.Imisyon.Value;
            request.IptalTuruId = IptalTuru.Iptal.Value;
            request.IlMudurluguId = OlcumVerisi.IlId;

            Assert.IsTrue(emisyon.AddOlcumKaydiIptalBasvurusu(request).Status.IsSuccess);
            // Before approval, the plan must be found through its cancellation request.
            Assert.AreEqual(plan.Uid, _service.IptalBasvurusuIlMudurlugu(plan).Item.Uid);
            Assert.IsTrue(emisyon.OlcumKaydiIptalBasvurusuOnay(request).Status.IsSuccess);
            Assert.AreEqual(EmisyonStatusu.IptalEdildi.Value, _service.GetImisyon(plan).Item.EmisyonStatusuId);
        }
    }
}
