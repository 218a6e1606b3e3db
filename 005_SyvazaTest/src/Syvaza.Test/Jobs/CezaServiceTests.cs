/*
 * Tests the penalty service. It covers the catalog of penalty subjects and their types, penalty
 * applications built from an audit's sanction findings, and the refusals for invalid or unrelated
 * requests. Records the tests only depend on are written straight into the database through Kayit
 * and Personel, imported from NumuneServiceTests. The application test builds its chain in order:
 * an audit with a sanction finding, a subject and type, then the application with its point rows.
 * That lets it check how point rows are found, totalled, replaced and removed.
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
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.NumuneServiceTests;

namespace Syvaza.Test.Jobs
{
    [TestFixture]
    public class CezaServiceTests
    {
        [Test]
        public void C1_PenaltyCatalog_SubjectsAndTheirTypes()
        {
            var service = TestDatabase.Service<CezaService>();
            var konu = CezaKonusuHelper.GetCezaKonusuRequest();

            Assert.IsTrue(service.AddCezaKonusu(konu).Status.IsSuccess);
            konu.Ad = "Yetkisiz ölçüm";
            Assert.IsTrue(service.UpdateCezaKonusu(konu).Status.IsSuccess);
            CezaKonusuHelper.AssertCezaKonusuDto(service.GetCezaKonusu(konu), konu);
            Assert.IsTrue(service.GetCezaKonulari(CezaKonusuHelper.GetCezaKonulariRequest()).Items.Any(x => x.Uid == konu.Uid));

            var tur = CezaTuruHelper.GetCezaTuruRequest(konu.Uid);
            Assert.IsTrue(service.AddCezaTuru(tur).Status.IsSuccess);
            // Points and result type are changed on update, and the helper assertion compares them
            // with what the service returns.
            tur.Puan = 25;
            tur.CezaSonucuTuruId = CezaTurleri.CezaPuani.Value;
            Assert.IsTrue(service.UpdateCezaTuru(tur).Status.IsSuccess);
            CezaTuruHelper.AssertCezaTuruDto(service.GetCezaTuru(tur), tur);
            Assert.AreEqual("Yetkisiz ölçüm", service.GetCezaTuru(tur).Item.CezaKonusu);
            // The subject is new, so its type list holds exactly this one type.
            Assert.AreEqual(tur.Uid, service.GetCezaTurleri(new CezaTuruRequest { Guncelleyen = 1, CezaKonusuUid = konu.Uid }).Items.Single().Uid);

            Assert.IsTrue(service.DeleteCezaTuru(tur).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetCezaTuru(tur).Status);
            Assert.IsTrue(service.DeleteCezaKonusu(konu).Status.IsSuccess);
            // Updating a deleted subject answers NotFound, not success.
            Assert.AreEqual(ResponseStatus.NotFound, service.UpdateCezaKonusu(konu).Status);
        }

        [Test]
        public void C1_InvalidOrUnrelatedCatalogRequests()
        {
            var service = TestDatabase.Service<CezaService>();
            var konu = CezaKonusuHelper.GetCezaKonusuRequest();
            konu.Ad = "";
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddCezaKonusu(konu).Status);
            // The helper's type request names a subject that was never stored, so it is refused as
            // an invalid related entity.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddCezaTuru(CezaTuruHelper.GetCezaTuruRequest()).Status);
            var tur = CezaTuruHelper.GetCezaTuruRequest();
            tur.Puan = -1;
            // The same helper request with Puan -1 is refused as InvalidRequest instead. The
            // points check therefore runs before the subject lookup.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddCezaTuru(tur).Status);
        }

        [Test]
        public void C2_PenaltyApplication_FromAuditWithPoints()
        {
            var service = TestDatabase.Service<CezaService>();
            var denetimService = TestDatabase.Service<DenetimService>();
            // Reuses the audit builder from DenetimServiceTests, which also stores the audited
            // laboratory.
            var denetimRequest = DenetimServiceTests.DenetimRequest(out var laboratuvar, out _);
            // The audit is saved as completed with a penalty. The lookup below is expected to
            // return exactly this audit for the laboratory.
            denetimRequest.IncelemeDenetimStatusuId = IncelemeDenetimStatusu.TamamlandiCeza.Value;
            denetimService.AddOrUpdateDenetim(denetimRequest);
            var konu = Kayit(new CezaKonusu { Ad = "Yetkisiz ölçüm" });
            var tur = Kayit(new CezaTuru { Ad = "Ceza puanı (25)", CezaKonusuUid = konu.Uid, Puan = 25 });
            var bulgu = DenetimBulgusuHelper.GetDenetimBulgusuRequest(denetimRequest.Uid);
            bulgu.BulguTipiId = BulguTipi.Yaptirim.Value;
            bulgu.CezaKonusuUid = konu.Uid;
            bulgu.CezaTuruUid = tur.Uid;
            denetimService.AddDenetimBulgusu(bulgu);
            denetimService.AddDenetimBulgusu(DenetimBulgusuHelper.GetDenetimBulgusuRequest(denetimRequest.Uid));

            var denetim = service.GetDenetimForCezaBasvurusu(new DenetimRequest { Guncelleyen = 1, LaboratuvarUid = laboratuvar.Uid }).Items.Single();
            var yaptirim = service.GetDenetimForCezaPuani(new DenetimBulgusuRequest { Guncelleyen = 1, DenetimUid = denetim.Uid }).Items.Single();
            Assert.AreEqual(tur.Uid, yaptirim.CezaTuruUid);

            var kullanici = Personel();
            var mudurluk = Kayit(new Grup { Ad = "Ankara İl Müdürlüğü" });
            // The application links the audited laboratory, a staff user, a directorate group, a
            // separately stored complaining laboratory and the audit.
            var request = CezaBasvurusuHelper.GetCezaBasvurusuRequest(laboratuvar.Uid, kullanici.Uid, mudurluk.Uid, Kayit(new Laboratuvar { Ad = "Şikayetçi Lab" }).Uid, denetim.Uid);
            request.BasvuruTarihi = DateTime.Today;
            // One row copies the sanction's subject and type with 25 points. The helper adds a
            // second row.
            request.CezaPuanlari = new List<CezaBasvurusuPuaniDto>
            {
                new CezaBasvurusuPuaniDto { CezaKonusuUid = yaptirim.CezaKonusuUid, CezaPuaniUid = yaptirim.CezaTuruUid, Puan = 25, CezaSonucuTuruId = CezaTurleri.CezaPuani.Value },
                CezaBasvurusuHelper.GetCezaIslemPuaniList()
            };
            var basvuru = service.AddOrUpdateCezaBasvurusu(request);

            Assert.IsTrue(basvuru.Status.IsSuccess, basvuru.Status.InnerDescription);
            // 25 from the sanction row plus 1 from the helper's row gives 26.
            Assert.AreEqual(26, basvuru.Item.ToplamPuan);
            Assert.AreEqual(denetim.DenetimNumarasi, basvuru.Item.DenetimNumarasi);
            CezaBasvurusuHelper.AssertCezaBasvurusu(new CezaBasvurusuRepository(TestDatabase.Context).SelectFirst(x => x.Uid == request.Uid), request);
            var puanlar = service.GetCezaBasvurusu(request).Item.CezaPuanlari;
            Assert.AreEqual("Ceza puanı (25)", puanlar.Single(x => x.Puan == 25).CezaPuani);
            Assert.AreEqual(2, service.GetCezaBasvurusuPuani(new CezaIslemPuaniRequest { Guncelleyen = 1, CezaBasvurusuUid = request.Uid }).Items.Count);
            // The control lookup finds one application for this laboratory and penalty type.
            Assert.AreEqual(1, service.CezaBasvurusuKontrol(laboratuvar.Uid, tur.Uid).Items.Count);

            // With the helper's row removed, saving the same Uid again replaces the point rows:
            // the total falls to 25 and one row remains.
            request.CezaPuanlari.RemoveAt(1);
            Assert.AreEqual(25, service.AddOrUpdateCezaBasvurusu(request).Item.ToplamPuan);
            Assert.AreEqual(1, service.GetCezaBasvurusu(request).Item.CezaPuanlari.Count);
            CezaBasvurusuHelper.UpdateCezaBasvurusuRequest(request);
            CezaBasvurusuHelper.AssertCezaBasvurusuDto(service.UpdateCezaBasvurusu(request), request);
            Assert.AreEqual(request.Uid, service.GetCezaBasvurulari(new CezaBasvurusuRequest { Guncelleyen = 1, LaboratuvarUid = laboratuvar.Uid }).Items.Single().Uid);

            Assert.IsTrue(service.DeleteCezaBasvurusu(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetCezaBasvurusu(request).Status);
            // Once the application is deleted, the control lookup for the same laboratory and type
            // finds nothing.
            Assert.IsEmpty(service.CezaBasvurusuKontrol(laboratuvar.Uid, tur.Uid).Items);
        }

        [Test]
        public void C2_PenaltyApplication_NeedsItsLaboratory()
        {
            var service = TestDatabase.Service<CezaService>();
            // The helper's application points at a laboratory that was never stored.
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateCezaBasvurusu(CezaBasvurusuHelper.GetCezaBasvurusuRequest()).Status);
            // An empty laboratory uid is refused before any lookup.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.CezaBasvurusuKontrol("", null).Status);
            // Asking for sanction findings without an audit uid is refused.
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.GetDenetimForCezaPuani(new DenetimBulgusuRequest { Guncelleyen = 1 }).Status);
        }
    }
}
