/*
 * Tests DenetimService against the shared test database, one audit workflow per test. Each test
 * builds a request through the DenetimRequest factory, which seeds a province, a laboratory, a
 * Basvuru and a lab staff member. The test then saves the Denetim and drives its child records
 * (Subesi, KomisyonUyesi, Bulgusu with its Dosya, and both kapsam kinds) or its filtered listing
 * and export. Children carry request.Uid as DenetimUid, so every test saves the parent before
 * touching them. Results are checked through ResponseStatus values and Get read-backs.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Test.Helpers;
using static Syvaza.Test.Jobs.NumuneServiceTests;

namespace Syvaza.Test.Jobs
{
    /// <summary>
    /// Each test seeds a fresh laboratory, so lookups filtered by that laboratory's Uid see only
    /// that test's audit.
    /// </summary>
    [TestFixture]
    public class DenetimServiceTests
    {
        // an on-site audit of a laboratory's application, planned by its file officer
        internal static DenetimRequest DenetimRequest(out Laboratuvar laboratuvar, out Basvuru basvuru)
        {
            // The province seeded here is what T1 reads back as the audit's Il name.
            // T1_AddOrUpdateDenetim_UnknownProvinceOrFileOfficer overrides IlId with 99, which is
            // never seeded.
            Il(2, "ADIYAMAN");
            laboratuvar = Kayit(new Laboratuvar { Ad = "Denetlenen Lab" });
            basvuru = Kayit(new Basvuru { BasvuruNumarasi = "123", LaboratuvarUid = laboratuvar.Uid });
            var personel = Kayit(new LaboratuvarPersoneli { Ad = "Lab Müdürü", LaboratuvarUid = laboratuvar.Uid });
            // The file officer comes from Personel(), while the laboratory and its staff member
            // are the records seeded just above.
            var request = DenetimHelper.GetDenetimRequest(dosyaSorumlusuUid: Personel().Uid, laboratuvarUid: laboratuvar.Uid, laboratuvarPersoneliUid: personel.Uid);
            // The helper call takes no Basvuru argument, so the link is set afterwards. T3 needs
            // it to reach the seeded BasvuruBelgeParametresi.
            request.BasvuruUid = basvuru.Uid;
            return request;
        }

        [Test]
        public void T1_PlanAudit_WithBranchAndCommission()
        {
            var service = TestDatabase.Service<DenetimService>();
            var request = DenetimRequest(out var laboratuvar, out _);

            var denetim = service.AddOrUpdateDenetim(request);

            Assert.IsTrue(denetim.Status.IsSuccess, denetim.Status.InnerDescription);
            DenetimHelper.AssertDenetimDto(service.GetDenetim(request), request);
            Assert.AreEqual("ADIYAMAN", denetim.Item.Il);
            // The number embeds the laboratory's numeric Id and the current year. For example, lab
            // Id 7 gives a prefix of "D-06/7/<year>-". Only the prefix is pinned, not the part
            // after the dash.
            StringAssert.StartsWith($"D-06/{laboratuvar.Id}/{DateTime.Today.Year}-", denetim.Item.DenetimNumarasi);
            // Sending the same Uid again goes through AddOrUpdateDenetim as an update, and the new
            // status comes back in the response.
            request.IncelemeDenetimStatusuId = IncelemeDenetimStatusu.EksikliklerBelirleniyor.Value;
            Assert.AreEqual(IncelemeDenetimStatusu.EksikliklerBelirleniyor.Value, service.AddOrUpdateDenetim(request).Item.IncelemeDenetimStatusuId);
            // Single() holds only because the laboratory was created for this test alone.
            Assert.AreEqual(request.Uid, service.GetDenetimler(new DenetimRequest { Guncelleyen = 1, LaboratuvarUid = laboratuvar.Uid }).Items.Single().Uid);

            var sube = Kayit(new Grup { Ad = "Hava Kalitesi Şubesi" });
            var subeRequest = DenetimSubesiHelper.GetDenetimSubesiRequest(sube.Uid, request.Uid);
            Assert.IsTrue(service.AddDenetimSubesi(subeRequest).Status.IsSuccess);
            DenetimSubesiHelper.AssertDenetimSubesiDto(service.GetDenetimSubesi(subeRequest), subeRequest);
            Assert.IsTrue(service.GetDenetimSubeleri(DenetimSubesiHelper.GetDenetimSubeleriRequest()).Items.Any(x => x.Uid == subeRequest.Uid));

            var uye = Personel();
            var uyeRequest = DenetimKomisyonUyesiHelper.GetDenetimKomisyonUyesiRequest(uye.Uid, sube.Uid, request.Uid);
            // Sayi = 2 makes one call create two commission entries, and both are returned in
            // KomisyonUyeleri.
            uyeRequest.Sayi = 2;
            var komisyon = service.AddDenetimKomisyonUyesi(uyeRequest).Item.KomisyonUyeleri;
            Assert.AreEqual(2, komisyon.Count);
            // Targets the first created entry by its Uid, assigning the member and marking them
            // coordinator.
            var atanan = new DenetimKomisyonUyesiRequest { Uid = komisyon[0].Uid, Guncelleyen = 1, KomisyonUyesiUid = uye.Uid, DenetimUid = request.Uid, DenetimSubesiUid = sube.Uid, Koordinator = true };
            Assert.IsTrue(service.UpdateDenetimKomisyonUyesi(atanan).Status.IsSuccess);
            Assert.AreEqual(uye.Uid, service.GetDenetimKomisyonUyesi(atanan).Item.KomisyonUyesiUid);
            // Deleting one of the two entries leaves 2 - 1 = 1, which the next line checks on the
            // audit.
            Assert.IsTrue(service.DeleteDenetimKomisyonUyesi(atanan).Status.IsSuccess);
            Assert.AreEqual(1, service.GetDenetim(request).Item.KomisyonUyeleri.Count);
            Assert.IsTrue(service.GetDenetimKomisyonUyeleri(DenetimKomisyonUyesiHelper.GetDenetimKomisyonUyeleriRequest()).Items.Any(x => x.Uid == komisyon[1].Uid));

            // Removes the branch before the audit. After the audit is deleted, GetDenetim reports
            // NotFound rather than an empty item.
            Assert.IsTrue(service.DeleteDenetimSubesi(subeRequest).Status.IsSuccess);
            Assert.IsTrue(service.DeleteDenetim(request).Status.IsSuccess);
            Assert.AreEqual(ResponseStatus.NotFound, service.GetDenetim(request).Status);
        }

        [Test]
        public void T1_AddOrUpdateDenetim_UnknownProvinceOrFileOfficer()
        {
            var service = TestDatabase.Service<DenetimService>();
            var request = DenetimRequest(out _, out _);
            // Province 99 was never seeded, so the service rejects the request with the text
            // message asserted here.
            request.IlId = 99;
            Assert.AreEqual("il tanımlı değil", service.AddOrUpdateDenetim(request).Status.InnerDescription);

            // A random uppercase Guid matches no staff record and yields InvalidRelatedEntity,
            // even though IlId is still 99.
            request.DosyaSorumlusuUid = Guid.NewGuid().ToString("N").ToUpper();
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddOrUpdateDenetim(request).Status);
            // With both bad ids still present, a zero Guncelleyen yields InvalidRequest, so that
            // check takes precedence in the service.
            request.Guncelleyen = 0;
            Assert.AreEqual(ResponseStatus.InvalidRequest, service.AddOrUpdateDenetim(request).Status);
        }

        [Test]
        public void T2_Findings_SanctionNeedsPenaltyAndEvidenceFiles()
        {
            var service = TestDatabase.Service<DenetimService>();
            var request = DenetimRequest(out _, out _);
            service.AddOrUpdateDenetim(request);

            var eksiklik = DenetimBulgusuHelper.GetDenetimBulgusuRequest(request.Uid);
            Assert.AreEqual(eksiklik.Uid, service.AddDenetimBulgusu(eksiklik).Item.DenetimBulgulari.Single().Uid);
            var yaptirim = DenetimBulgusuHelper.GetDenetimBulgusuRequest(request.Uid);
            // A Yaptirim finding without CezaKonusu and CezaTuru is refused with
            // InvalidRelatedEntity.
            yaptirim.BulguTipiId = BulguTipi.Yaptirim.Value;
            Assert.AreEqual(ResponseStatus.InvalidRelatedEntity, service.AddDenetimBulgusu(yaptirim).Status);
            var konu = Kayit(new CezaKonusu { Ad = "Yetkisiz ölçüm" });
            yaptirim.CezaKonusuUid = konu.Uid;
            // The CezaTuru is tied to the same CezaKonusu set on the request.
            yaptirim.CezaTuruUid = Kayit(new CezaTuru { Ad = "Uyarı", CezaKonusuUid = konu.Uid }).Uid;
            var eklenen = service.AddDenetimBulgusu(yaptirim);
            // The earlier finding plus this one makes 2 on the audit.
            Assert.AreEqual(2, eklenen.Item.DenetimBulgulari.Count);
            DenetimBulgusuHelper.AssertDenetimBulgusu(eklenen, yaptirim);
            // The read-back exposes the CezaKonusu name, not its Uid.
            Assert.AreEqual("Yetkisiz ölçüm", service.GetDenetimBulgusu(yaptirim).Item.CezaKonusu);

            DenetimBulgusuHelper.UpdateDenetimBulgusuRequest(eksiklik);
            Assert.IsTrue(service.UpdateDenetimBulgusu(eksiklik).Status.IsSuccess);
            DenetimBulgusuHelper.AssertDenetimBulgusuDto(service.GetDenetimBulgusu(eksiklik), eksiklik);

            var dosya = DenetimBulgusuDosyasiHelper.GetDenetimBulgusuDosyasiRequest();
            dosya.DenetimBulgusuUid = eksiklik.Uid;
            Assert.IsTrue(service.AddDenetimBulgusuDosyasi(dosya).Status.IsSuccess);
            // Only Path changes, so the update and the following Get check that field round-trips.
            dosya.Path = "App_Data/Files/bulgu.pdf";
            Assert.IsTrue(service.UpdateDenetimBulgusuDosyasi(dosya).Status.IsSuccess);
            DenetimBulgusuDosyasiHelper.AssertDenetimBulgusuDosyasiDto(service.GetDenetimBulgusuDosyasi(dosya), dosya);
            Assert.IsTrue(service.GetDenetimBulgusuDosyalari(DenetimBulgusuDosyasiHelper.GetDenetimBulgusuDosyalariRequest()).Items.Any(x => x.Uid == dosya.Uid));
            Assert.IsTrue(service.DeleteDenetimBulgusuDosyasi(dosya).Status.IsSuccess);
            Assert.IsTrue(service.DeleteDenetimBulgusu(eksiklik).Status.IsSuccess);
            // The list request is not scoped to this audit, so the count filters by DenetimUid.
            // One finding remains, the Yaptirim, after the other was deleted.
            Assert.AreEqual(1, service.GetDenetimBulgulari(DenetimBulgusuHelper.GetDenetimBulgulariRequest()).Items.Count(x => x.DenetimUid == request.Uid));
        }

        [Test]
        public void T3_AuditedScope_OpinionReachesCertificateAndApplication()
        {
            var service = TestDatabase.Service<DenetimService>();
            var request = DenetimRequest(out var laboratuvar, out var basvuru);
            service.AddOrUpdateDenetim(request);
            // Random Kapsam, Parametre and Metot Uids form the triple that the kapsam requests
            // below must match.
            var mkpm = Kayit(new MKPM { Ad = "PM10", KapsamUid = Guid.NewGuid().ToString("N").ToUpper(), ParametreUid = Guid.NewGuid().ToString("N").ToUpper(), MetotUid = Guid.NewGuid().ToString("N").ToUpper() });
            // Both parameter rows point at the same MKPM, so one matching triple reaches the
            // certificate side and the application side.
            var belgede = Kayit(new LaboratuvarBelgeParametresi { LaboratuvarUid = laboratuvar.Uid, MKPMUid = mkpm.Uid });
            var basvurada = Kayit(new BasvuruBelgeParametresi { BasvuruUid = basvuru.Uid, MKPMUid = mkpm.Uid });

            var kapsam = new DenetimBelgeyeAitKapsamRequest { Uid = Guid.NewGuid().ToString("N").ToUpper(), Guncelleyen = 1, DenetimUid = request.Uid, KapsamUid = mkpm.KapsamUid, ParametreUid = mkpm.ParametreUid, MetotUid = mkpm.MetotUid, Gorus = true, KapsamDurum = true };
            Assert.IsTrue(service.AddDenetimBelgeyeAitKapsam(kapsam).Status.IsSuccess);
            Assert.IsTrue(service.GetDenetimBelgeyeAitKapsam(kapsam).Item.Gorus);
            // Reading through a repository on the shared context confirms that Gorus was written
            // onto the LaboratuvarBelgeParametresi row itself.
            Assert.IsTrue(new LaboratuvarBelgeParametresiRepository(TestDatabase.Context).SelectFirst(x => x.Uid == belgede.Uid).Gorus);

            var basvuruKapsami = new DenetimBasvuruyaAitKapsamRequest { Uid = Guid.NewGuid().ToString("N").ToUpper(), Guncelleyen = 1, DenetimUid = request.Uid, KapsamUid = mkpm.KapsamUid, ParametreUid = mkpm.ParametreUid, MetotUid = mkpm.MetotUid, Gorus = true };
            Assert.IsTrue(service.AddDenetimBasvuruyaAitKapsam(basvuruKapsami).Status.IsSuccess);
            Assert.AreEqual(1, service.GetDenetimBasvuruyaAitKapsam(basvuruKapsami).Items.Count);
            // Likewise, Gorus lands on the BasvuruBelgeParametresi row linked through
            // request.BasvuruUid.
            Assert.IsTrue(new BasvuruBelgeParametresiRepository(TestDatabase.Context).SelectFirst(x => x.Uid == basvurada.Uid).Gorus);

            // A fresh MetotUid breaks the triple, so no MKPM matches and the add returns NotFound.
            kapsam.MetotUid = Guid.NewGuid().ToString("N").ToUpper();
            Assert.AreEqual(ResponseStatus.NotFound, service.AddDenetimBelgeyeAitKapsam(kapsam).Status);
        }

        [Test]
        public void T4_GetDenetimlerFiltreli_ListAndExport()
        {
            var service = TestDatabase.Service<DenetimService>();
            var request = DenetimRequest(out var laboratuvar, out _);
            service.AddOrUpdateDenetim(request);
            // Today's short date string is used as both bounds, so the range covers only the day
            // the audit was saved.
            var bugun = DateTime.Today.ToShortDateString();

            // GetDenetimlerFiltreli is awaited synchronously through Result. The listing and the
            // Excel variant take identical filters.
            var liste = service.GetDenetimlerFiltreli(new DenetimRequest { Guncelleyen = 1 }, 1, laboratuvar.Uid, bugun, bugun, DenetimNedeni.Ani.Value, IncelemeDenetimStatusu.DenetimTarihiBelirlendi.Value).Result;
            var excel = service.GetDenetimlerFiltreliExcel(new DenetimRequest { Guncelleyen = 1 }, 1, laboratuvar.Uid, bugun, bugun, DenetimNedeni.Ani.Value, IncelemeDenetimStatusu.DenetimTarihiBelirlendi.Value);

            Assert.AreEqual(request.Uid, liste.Items.Single().Uid);
            Assert.AreEqual(1, excel.Items.Count);
            // Dropping the dates but asking for EksikliklerBelirleniyor returns nothing, because
            // the saved audit matched DenetimTarihiBelirlendi above.
            Assert.AreEqual(0, service.GetDenetimlerFiltreli(new DenetimRequest { Guncelleyen = 1 }, 1, laboratuvar.Uid, null, null, DenetimNedeni.Ani.Value, IncelemeDenetimStatusu.EksikliklerBelirleniyor.Value).Result.TotalCount);
        }
    }
}
