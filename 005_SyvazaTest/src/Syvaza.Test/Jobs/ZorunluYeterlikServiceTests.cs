/*
 * Tests the compulsory proficiency campaign service. A campaign is numbered, and an assignment on
 * a scope and parameter fans out to the laboratories accredited for them. A laboratory's entry
 * then leads to an analysis record and a test result. Rows are saved through Kayit, imported
 * statically from NumuneServiceTests, so each is written at once with a new Uid. The Kampanya
 * helper must run before the laboratory-side calls, because those calls look up the entries its
 * assignment created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.NumuneServiceTests;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class ZorunluYeterlikServiceTests
    {
        // a campaign with one assignment on a scope in which two laboratories are accredited
        private static ZorunluYeterlikResponse Kampanya(ZorunluYeterlikService service, out ZorunluYeterlikAtamasiRequest atama, out Laboratuvar laboratuvar)
        {
            // Scope, MKPM row and two laboratories form the reference data. The MKPM row's
            // ParametreUid is random and matches no Parametre row saved here.
            var kapsam = Kayit(new Kapsam { Ad = "Su ve Atık Su" });
            var mkpm = Kayit(new MKPM { Ad = "KOİ", KapsamUid = kapsam.Uid, Kapsam = kapsam.Ad, ParametreUid = Guid.NewGuid().ToString("N").ToUpper(), Parametre = "KOİ" });
            laboratuvar = Kayit(new Laboratuvar { Ad = "Birinci Lab" });
            // Both laboratories get an accreditation parameter on the same scope and parameter
            // Uid, which is what puts both into the assignment's fan-out.
            foreach (var lab in new[] { laboratuvar, Kayit(new Laboratuvar { Ad = "İkinci Lab" }) })
                Kayit(new LaboratuvarBelgeParametresi { LaboratuvarUid = lab.Uid, Laboratuvar = lab.Ad, KapsamUid = kapsam.Uid, ParametreUid = mkpm.ParametreUid, Parametre = "KOİ" });
            var kampanya = ZorunluYeterlikHelper.ZorunluYeterlikRequest();
            // The campaign must exist before the assignment, which carries its Uid.
            service.AddOrUptadeZorunluYeterlik(kampanya);

            atama = ZorunluYeterlikHelper.ZorunluYeterlikAtamasiRequest(kampanya.Uid, kapsam.Uid, mkpm.ParametreUid);
            atama.LimitBirimiId = LimitBirimi.Diger.Value;
            // The assignment refers to the MKPM row by its Uid.
            atama.LaboratuvarKPleri = new List<string> { mkpm.Uid };
            // The assignment response is returned so tests can inspect the campaign with its
            // assignments and laboratory list.
            return service.AddYeterlikAtamasi(atama);
        }

        [Test]
        public void Z1_Campaign_AssignmentFansOutToAccreditedLabsAndIsWithdrawn()
        {
            var service = TestDatabase.Service<ZorunluYeterlikService>();

            var kampanya = Kampanya(service, out var atama, out _);

            Assert.IsTrue(kampanya.Status.IsSuccess);
            Assert.AreEqual("KOİ", kampanya.Item.YeterlikAtamalari.Single().Parametre);
            CollectionAssert.AreEquivalent(new[] { "Birinci Lab", "İkinci Lab" }, kampanya.Item.LaboratuvarListesi.Select(x => x.Laboratuvar));
            // Every laboratory entry must carry the campaign's AtamaNumarasi as its analysis
            // record number, and none may be null.
            Assert.IsTrue(kampanya.Item.LaboratuvarListesi.All(x => x.AnalizKayitNumarasi == kampanya.Item.AtamaNumarasi && x.AnalizKayitNumarasi != null));
            // BasvuruUid is the campaign's Uid, which Kampanya passes into the assignment.
            Assert.IsTrue(service.GetZorunluYeterlikler(new ZorunluYeterlikRequest { Guncelleyen = 1 }).Items.Any(x => x.Uid == atama.BasvuruUid));

            // Withdrawing the assignment also removes the laboratory entries it created. A second
            // withdrawal finds nothing and reports NotFound.
            var geriAlinan = service.DeleteYeterlikAtamasi(atama);

            Assert.IsTrue(geriAlinan.Status.IsSuccess);
            Assert.IsEmpty(geriAlinan.Item.YeterlikAtamalari);
            Assert.IsEmpty(service.GetZorunluYeterlik(new ZorunluYeterlikRequest { Uid = atama.BasvuruUid, Guncelleyen = 1 }).Item.LaboratuvarListesi);
            Assert.AreEqual(ResponseStatus.NotFound, service.DeleteYeterlikAtamasi(atama).Status);
        }

        [Test]
        public void Z1_AddOrUptadeZorunluYeterlik_NumbersAndUpdatesTheCampaign()
        {
            var service = TestDatabase.Service<ZorunluYeterlikService>();
            var request = ZorunluYeterlikHelper.ZorunluYeterlikRequest();

            // The number assigned on the first add is copied back into the request. The second
            // call, with the same Uid, then sends it along with a later end date, and the
            // read-back can be compared with the whole request.
            request.AtamaNumarasi = service.AddOrUptadeZorunluYeterlik(request).Item.AtamaNumarasi;
            request.BitisTarihi = DateTime.Today.AddMonths(1);
            service.AddOrUptadeZorunluYeterlik(request);

            ZorunluYeterlikHelper.AssertZorunluYeterlikDto(service.GetZorunluYeterlik(request), request);
            // Numbers begin with AN-06/, then the current year, then a slash.
            StringAssert.StartsWith("AN-06/" + DateTime.Today.Year + "/", request.AtamaNumarasi);
            // A request that carries only a Uid is refused.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUptadeZorunluYeterlik(new ZorunluYeterlikRequest { Uid = request.Uid }).Status);
        }

        [Test]
        public void Z2_LabTakesPart_AnalysisRecordAndTestResult()
        {
            var service = TestDatabase.Service<ZorunluYeterlikService>();
            var kampanya = Kampanya(service, out var atama, out var laboratuvar).Item;
            // This is the entry that the assignment fan-out created for Birinci Lab.
            var bilgi = kampanya.LaboratuvarListesi.Single(x => x.LaboratuvarUid == laboratuvar.Uid);

            // Selecting the entry returns it as active.
            Assert.IsTrue(service.AnalizKaydiSec(new ZorunluYeterlikLaboratuvarBilgisiRequest { Uid = bilgi.Uid, Guncelleyen = 1 }).Item.Aktif);
            // Creates the analysis record from the laboratory and campaign Uids. The record then
            // appears in the analysis list with the campaign number and the campaign's KOİ
            // parameter.
            Assert.IsTrue(service.AnalizKaydiOlustur(laboratuvar.Uid, atama.BasvuruUid).Status.IsSuccess);

            var analiz = service.GetAnalizYeterlikler(new AnalizYeterlikRequest { Guncelleyen = 1 }).Items.Single(x => x.LaboratuvarUid == laboratuvar.Uid);
            Assert.AreEqual(kampanya.AtamaNumarasi, service.GetAnalizYeterlik(new AnalizYeterlikRequest { Uid = analiz.Uid, Guncelleyen = 1 }).Item.AnalizKayitNumarasi);
            Assert.AreEqual("KOİ", service.GetAnalizBelgeParametresi(new AnalizYeterlikBelgeParametresiRequest { Uid = analiz.Uid, Guncelleyen = 1 }).Items.Single().Parametre);

            var test = ZorunluYeterlikHelper.ZorunluYeterlikTestiRequest(laboratuvar.Uid);
            Assert.IsTrue(service.AddYeterlikTesti(test).Status.IsSuccess);
            Assert.AreEqual("878787", service.GetZorunluYeterlikTesti(test).Item.YeterlikTestiNumarasi);
            // The helper's test request without a laboratory Uid is expected to give NotFound. An
            // empty laboratory Uid passed to AnalizKaydiOlustur gives InvalidRequest.
            Assert.AreEqual(ResponseStatus.NotFound, service.AddYeterlikTesti(ZorunluYeterlikHelper.ZorunluYeterlikTestiRequest()).Status);
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AnalizKaydiOlustur("", atama.BasvuruUid).Status);
        }
    }
}
