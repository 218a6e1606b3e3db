/*
 * Tests the analysis service against the shared test database in three areas: lab-analysis rows,
 * measurement sheets and proficiency records. Lab-analysis rows come from a sample that has gone
 * through the sample service's first two steps. Measurement sheets are built on freshly saved
 * legislation, scope and laboratory records. The data is seeded by helpers reached through the
 * static import of the sample-service tests (Personel, NumuneRequest, NumuneAdim2, Kayit), and
 * each test makes its own records under new uids. Each test asserts the status of a call and then
 * reads the result back through the service.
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
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.NumuneServiceTests;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class AnalizServiceTests
    {
        // a sample through steps 1 and 2: its lab-analysis row waits in the queue
        private static NumuneDto Numune(out LabTabloParametresi limit, out Kullanici personel)
        {
            // Step 1 creates the sample for a new staff user. Step 2 gives back the limit whose
            // ParametreUid the callers filter by; its second out value is not used here.
            var numuneService = TestDatabase.Service<NumuneService>();
            personel = Personel();
            var numune = numuneService.AddNumuneAdim1(NumuneRequest(personel)).Item;
            NumuneAdim2(numuneService, numune, out limit, out _);
            return numune;
        }

        [Test]
        public void A1_AnalysisQueue_EnterResultsAndSendToReporting()
        {
            var service = TestDatabase.Service<AnalizService>();
            var numune = Numune(out var limit, out var personel);
            var liste = new AnalizLaboratuvarRequest { Guncelleyen = 1, Uids = new[] { numune.AnalizLaboratuvarUid } };

            // The filtered queue, asked for the Toprak sample kind, holds exactly this one row
            // before any result is entered.
            Assert.AreEqual(numune.AnalizLaboratuvarUid, service.GetAnalizLaboratuvarlarFiltreli(liste, 1, personel.Uid, false, NumuneCinsi.Toprak.Value).Result.Items.Single().Uid);
            Assert.AreEqual(1, service.GetAnalizLaboratuvarlarYetkiliAnalizler(liste, 1, personel.Uid, true, NumuneCinsi.Toprak.Value).Result.TotalCount);
            // The parameter row returned for the limit's parameter becomes the payload of the
            // update below. Only its value and default method are changed, so its other fields go
            // back as the service returned them.
            var yetkili = service.GetYetkiliParametre(new ParametreYetkiliKullaniciRequest { Guncelleyen = 1, Parametreler = new List<string> { limit.ParametreUid } });
            var belgeParametresi = yetkili.Items.Single();
            Assert.AreEqual(1, service.GetParametreler(new AnalizLaboratuvarBelgeParametresiRequest { Guncelleyen = 1, Uid = limit.ParametreUid }).Items.Count);
            Assert.AreEqual("KOİ", service.GetVarsayilanMetot(new ParametreRequest { Guncelleyen = 1, Uid = limit.ParametreUid }).Item.Ad);

            // The default method is set to a fresh uid that no method record has, and the update
            // at the end of this block still succeeds with it.
            belgeParametresi.Deger = "120";
            belgeParametresi.LaboratuvarVarsayilanMetoduUid = Guid.NewGuid().ToNoDashString();
            // Sending the status RaporlamaYapiliyor with the results moves the row from the
            // analysis queue into the reporting list that is checked at the end.
            var sonuc = new AnalizLaboratuvarRequest
            {
                Uid = numune.AnalizLaboratuvarUid, Guncelleyen = 1, Aktif = true, Numara = "A1", NumuneStatusuId = NumuneStatusu.RaporlamaYapiliyor.Value,
                AnalizLaboratuvarBelgeParametreleri = new List<AnalizLaboratuvarBelgeParametresiDto> { belgeParametresi }
            };
            Assert.IsTrue(service.UpdateAnalizLaboratuvar(sonuc).Status.IsSuccess);

            // The value entered above, 120, is now the stored value of the parameter row, read
            // back by the parameter uid.
            Assert.AreEqual("120", service.GetParametreler(new AnalizLaboratuvarBelgeParametresiRequest { Guncelleyen = 1, Uid = limit.ParametreUid }).Items.Single().Deger);
            Assert.AreEqual(NumuneStatusu.RaporlamaYapiliyor.Value, service.GetAnalizLaboratuvar(sonuc).Item.NumuneStatusuId);
            Assert.IsTrue(service.GetRaporlama(liste).Items.Any(x => x.Uid == sonuc.Uid));
            // Once the row is in reporting, the filtered queue (sample kind 0 this time) no longer
            // returns it.
            Assert.IsFalse(service.GetAnalizLaboratuvarlarFiltreli(liste, 1, personel.Uid, false, 0).Result.Items.Any());
        }

        [Test]
        public void A1_AddAndDeleteAnalizLaboratuvar()
        {
            var service = TestDatabase.Service<AnalizService>();
            // The helper's request is given an analysis status, a coal sample kind and a
            // monitoring purpose before it is added.
            var request = AnalizLaboratuvarHelper.GetAnalizLaboratuvarRequest();
            request.NumuneStatusuId = NumuneStatusu.AnalizYapiliyor.Value;
            request.NumuneCinsiId = NumuneCinsi.Komur.Value;
            request.NumuneninAlinisAmaciId = NumuneninAlinisAmaci.Izleme.Value;

            Assert.IsTrue(service.AddAnalizLaboratuvar(request).Status.IsSuccess);
            AnalizLaboratuvarHelper.AssertAnalizLaboratuvarDto(service.GetAnalizLaboratuvar(request), request);
            Assert.IsTrue(service.GetAnalizLaboratuvarlar(AnalizLaboratuvarHelper.GetAnalizLaboratuvarlarRequest()).Items.Any(x => x.Uid == request.Uid));

            // After deletion a read reports NotFound. Adding again under the same uid with an
            // otherwise empty request is refused as InvalidRequest instead of bringing the row
            // back.
            service.DeleteAnalizLaboratuvar(request);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetAnalizLaboratuvar(request).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddAnalizLaboratuvar(new AnalizLaboratuvarRequest { Uid = request.Uid, Guncelleyen = 1 }).Status);
        }

        [Test]
        public void A3_GetIstatistik_FiltersByParameterTableLegislationAndPlace()
        {
            var service = TestDatabase.Service<AnalizService>();
            var numune = Numune(out var limit, out var personel);
            // The sample-information row is read straight from the repository to get the table and
            // legislation uids stored by step 2, which the statistics filter takes.
            var bilgi = new NumuneBilgisiRepository(TestDatabase.Context).SelectFirst(x => x.NumuneUid == numune.Uid);
            var request = new AnalizLaboratuvarRequest { Guncelleyen = 1 };
            // Both date bounds are today's date in the current culture's short format, as the
            // statistics and export filters take their dates as strings.
            var bugun = DateTime.Today.ToShortDateString();

            // The filter uses the parameter, table, legislation, staff user, today's dates, the
            // Toprak kind and the Denetim purpose, so it matches this sample's row alone.
            var bulunan = service.GetIstatistik(request, 1, limit.ParametreUid, null, bilgi.TabloUid, bilgi.MevzuatUid, personel.Uid, bugun, bugun, 0, 0, NumuneCinsi.Toprak.Value, NumuneninAlinisAmaci.Denetim.Value).Result;

            Assert.AreEqual(numune.AnalizLaboratuvarUid, bulunan.Items.Single().Uid);
            // With only the parameter kept, 34 in the slot before the sample kind, and every other
            // filter null or 0, no row matches.
            Assert.AreEqual(0, service.GetIstatistik(request, 1, limit.ParametreUid, null, null, null, null, null, null, 0, 34, 0, 0).Result.TotalCount);
        }
    
        /// <summary>
        /// Builds a measurement-sheet request on new legislation, scope, MKPM and laboratory
        /// records saved through Kayit. Numara is cleared so that the service assigns the number.
        /// One parameter row is added: the new MKPM, an empty subcontractor laboratory, mg/L as the
        /// unit and 350 as the value. The MKPM goes out so that callers can filter by its
        /// ParametreUid.
        /// </summary>
        private static AnalizOlcumRequest AnalizOlcumRequest(out MKPM mkpm)
        {
            var mevzuat = Kayit(new Mevzuat { Ad = "Sanayi Kaynaklı Hava Kirliliği" });
            var kapsam = Kayit(new Kapsam { Ad = "Emisyon" });
            mkpm = Kayit(new MKPM { Ad = "SO2 - TS ISO 7934", MevzuatUid = mevzuat.Uid, KapsamUid = kapsam.Uid, ParametreUid = Guid.NewGuid().ToNoDashString(), Parametre = "SO2", Metot = "TS ISO 7934" });
            var request = AnalizOlcumHelper.GetAnalizOlcumRequest(mevzuat.Uid, kapsam.Uid, Kayit(new Laboratuvar { Ad = "Çevre Lab" }).Uid);
            request.Numara = null;
            request.AnalizOlcumBelgeParametreleri.Add(new AnalizOlcumBelgeParametresiDto { MKPMUid = mkpm.Uid, TaseronLaboratuvarUid = "", LimitBirimiId = LimitBirimi.mgl.Value, Deger = "350" });
            return request;
        }

        [Test]
        public void A4_AddOrUpdateAnalizOlcum_NumbersSheetsAndRevisions()
        {
            var service = TestDatabase.Service<AnalizService>();
            var request = AnalizOlcumRequest(out var mkpm);

            // A sheet sent without a number is added, not updated.
            var eklenen = service.AddOrUpdateAnalizOlcum(request);

            Assert.IsTrue(eklenen.Status.IsSuccess, eklenen.Status.InnerDescription);
            // New numbers take the form AN-06/ followed by a five-digit serial and the current
            // year.
            StringAssert.IsMatch(@"^AN-06/\d{5}/" + DateTime.Today.Year + "$", eklenen.Item.Numara);
            // The assigned number is copied into the request so that the DTO comparison matches.
            request.Numara = eklenen.Item.Numara;
            AnalizOlcumHelper.AssertAnalizOlcumDto(service.GetAnalizOlcum(request), request);
            Assert.AreEqual("SO2", service.GetAnalizOlcumBelgeParametresi(new AnalizOlcumBelgeParametresiRequest { Uid = request.Uid }).Items.Single().Parametre);
            var sonraki = AnalizOlcumRequest(out _);
            // The next new sheet gets the following serial, zero-padded to five digits. For
            // example, AN-06/00007/<year> is followed by AN-06/00008/<year>.
            var numara = eklenen.Item.Numara.Split('/');
            Assert.AreEqual($"AN-06/{int.Parse(numara[1]) + 1:00000}/{numara[2]}", service.AddOrUpdateAnalizOlcum(sonraki).Item.Numara);

            // Resending a saved sheet with Revize set adds a new record with its own uid, and its
            // number is the original number with -R1 appended.
            request.Revize = true;
            var revizyon = service.AddOrUpdateAnalizOlcum(request);
            Assert.AreEqual(eklenen.Item.Numara + "-R1", revizyon.Item.Numara);
            Assert.AreNotEqual(eklenen.Item.Uid, revizyon.Item.Uid);
            // A revision of the -R1 number gets -R2 on the same base number; the suffix is not
            // chained as -R1-R2.
            request.Numara = revizyon.Item.Numara;
            Assert.AreEqual(eklenen.Item.Numara + "-R2", service.AddOrUpdateAnalizOlcum(request).Item.Numara);

            // The update helper changes the scope and laboratory in a way that makes the update
            // fail with NotFound. The two uids are therefore saved here and put back before the
            // update is retried.
            var (kapsamUid, laboratuvarUid) = (sonraki.KapsamUid, sonraki.LaboratuvarUid);
            AnalizOlcumHelper.UpdateAnalizOlcumRequest(sonraki);
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateAnalizOlcum(sonraki).Status);
            (sonraki.KapsamUid, sonraki.LaboratuvarUid) = (kapsamUid, laboratuvarUid);
            // The second sheet was added with no number, so its assigned number is read back
            // before the update.
            sonraki.Numara = service.GetAnalizOlcum(sonraki).Item.Numara;
            Assert.IsTrue(service.UpdateAnalizOlcum(sonraki).Status.IsSuccess);
            AnalizOlcumHelper.AssertAnalizOlcumDtoForUpdate(service.GetAnalizOlcumDetay(sonraki), sonraki);
            Assert.IsTrue(service.GetAnalizOlcumler(new AnalizOlcumRequest { Guncelleyen = 1, LaboratuvarUid = sonraki.LaboratuvarUid }).Items.Any(x => x.Uid == sonraki.Uid));
            // After deletion the sheet can no longer be read.
            service.DeleteAnalizOlcum(sonraki);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetAnalizOlcum(sonraki).Status);
        }

        [Test]
        public void A4_AddOrUpdateAnalizOlcum_UnknownRelatedRecords()
        {
            var service = TestDatabase.Service<AnalizService>();
            var request = AnalizOlcumRequest(out _);
            Assert.IsTrue(service.AddOrUpdateAnalizOlcum(request).Status.IsSuccess);
            // A parameter row pointing at an MKPM that does not exist makes the save fail with
            // InvalidRelatedEntity.
            request.AnalizOlcumBelgeParametreleri[0].MKPMUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateAnalizOlcum(request).Status);
            // the saved sheet keeps its parameters
            Assert.AreEqual(1, service.GetAnalizOlcumBelgeParametresi(new AnalizOlcumBelgeParametresiRequest { Uid = request.Uid }).Items.Count);

            // An unknown laboratory gives NotFound.
            request.LaboratuvarUid = Guid.NewGuid().ToNoDashString();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddOrUpdateAnalizOlcum(request).Status);
            // With Guncelleyen 0 the same request, still carrying the unknown laboratory, is
            // refused as InvalidRequest, so the request check comes before the laboratory lookup.
            request.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateAnalizOlcum(request).Status);
        }

        [Test]
        public void A5_GetAnalizOlcumlerExcel_ExportsTheFilteredSheets()
        {
            var service = TestDatabase.Service<AnalizService>();
            var request = AnalizOlcumRequest(out var mkpm);
            service.AddOrUpdateAnalizOlcum(request);
            var bugun = DateTime.Today.ToShortDateString();

            // The export filters by the sheet's laboratory, scope and parameter, today's dates and
            // a positive report result. It passes null and 0 for the two filters not used here.
            var excel = service.GetAnalizOlcumlerExcel(new AnalizOlcumRequest { Guncelleyen = 1 }, request.LaboratuvarUid, null, request.KapsamUid, mkpm.ParametreUid, bugun, bugun, 0, RaporSonucu.Olumlu.Value);

            Assert.IsTrue(excel.Status.IsSuccess);
            Assert.AreEqual(1, excel.Items.Count);
            // The paged query takes the same filters with page 1 and counts the same single sheet.
            Assert.AreEqual(1, service.GetAnalizOlcumlerFiltreli(new AnalizOlcumRequest { Guncelleyen = 1 }, 1, request.LaboratuvarUid, null, request.KapsamUid, mkpm.ParametreUid, bugun, bugun, 0, RaporSonucu.Olumlu.Value).Result.TotalCount);
        }

        [Test]
        public void A6_AnalizYeterlik_AddUpdateListDelete()
        {
            var service = TestDatabase.Service<AnalizService>();
            // The laboratory is saved first so that its uid can go into the proficiency request.
            var laboratuvar = Kayit(new Laboratuvar { Ad = "Yeterlik Lab" });
            var request = AnalizYeterlikHelper.GetAnalizYeterlikRequest(laboratuvar.Uid);

            var eklenen = service.AddAnalizYeterlik(request);

            Assert.IsTrue(eklenen.Status.IsSuccess, eklenen.Status.InnerDescription);
            AnalizYeterlikHelper.AssertAnalizYeterlikDto(service.GetAnalizYeterlik(request), request);
            // The read returns the laboratory's name, looked up from the laboratory uid stored on
            // the record.
            Assert.AreEqual("Yeterlik Lab", service.GetAnalizYeterlik(request).Item.Laboratuvar);
            AnalizYeterlikHelper.UpdateAnalizYeterlikRequest(request);
            Assert.IsTrue(service.UpdateAnalizYeterlik(request).Status.IsSuccess);
            // After the update helper runs, the list shows the record as BasarisizDegerlendirildi.
            Assert.AreEqual(ZorunluYeterlikStatusu.BasarisizDegerlendirildi.Value, service.GetAnalizYeterlikler(AnalizYeterlikHelper.GetAnalizYeterliklerRequest()).Items.Single(x => x.Uid == request.Uid).ZorunluYeterlikStatusuId);
            service.DeleteAnalizYeterlik(request);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetAnalizYeterlik(request).Status);
            // A request built without this laboratory's uid is refused with NotFound instead of
            // being added.
            Assert.AreEqual(ResponseStatus.NotFound, service.AddAnalizYeterlik(AnalizYeterlikHelper.GetAnalizYeterlikRequest()).Status);
        }
    }
}
