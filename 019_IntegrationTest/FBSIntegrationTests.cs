/*
 * Checks FBSIntegrationService against the FBS and facility registry endpoints started for the
 * run. It covers sign-in by session key, which creates or updates Kullanici rows, and facility
 * lookup by ÇKN and by tax number. Seed rows are written through one fresh SyvazaDbContext and
 * read back through another, so assertions see what the service saved rather than cached entities.
 * The older asmx lookups go through WebSite, where their address comes from Web.config.
 */
using System.IO;
using System.Linq;
using NUnit.Framework;
using Syvaza.Business.Integration.FBS;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;

namespace Syvaza.Test.Integration
{
    [TestFixture]
    public class FBSIntegrationTests
    {
        private static string Uid() => StringHelper.ToNoDashString(System.Guid.NewGuid());

        [Test]
        public void F2_SignedInUser_CreatedWithRoleGroup_ExistingUserFacilityRekeyed()
        {
            var basvuruUid = Uid();
            // a returning user: read from the database (its FBS id a numeric(18,2) column), not from the service's context
            using (var context = new SyvazaDbContext())
            {
                context.Set<Grup>().Add(new Grup { Uid = Uid(), Ad = "Merkez" });
                // The OTURUM-LAB session must resolve to this user's FBSKullaniciId 9003. Its
                // TesisId 100411 is shared with the seeded application, and both are expected to
                // move to 5000377.
                context.Set<Kullanici>().Add(new Kullanici { Uid = Uid(), Ad = "Mehmet", TCNO = "22222222220", FBSKullaniciId = 9003, TesisId = 100411 });
                context.Set<Basvuru>().Add(new Basvuru { Uid = basvuruUid, TesisId = 100411, BasvuruTarihi = System.DateTime.Now });
                context.SaveChanges();
            }
            var service = TestDatabase.Service<FBSIntegrationService>();

            // The returned string is the FBS user id. For OTURUM-MERKEZ no seeded user has it, so
            // the service must create one with the TCNO checked below.
            Assert.AreEqual("9001", service.ControlFBSUser("OTURUM-MERKEZ"));
            Assert.AreEqual("9003", service.ControlFBSUser("OTURUM-LAB"));

            using (var context = new SyvazaDbContext())
            {
                var yeni = context.Set<Kullanici>().Single(x => x.TCNO == "11111111110");
                Assert.AreEqual("ayse.yilmaz", yeni.KullaniciAdi);
                Assert.AreEqual(100234, yeni.TesisId);
                Assert.AreEqual((int)YetkiKodu.Merkez, yeni.KullaniciTeskilatId);
                // The link is matched by group name, which is why a Grup named Merkez is seeded
                // before sign-in.
                Assert.IsTrue(context.Set<GrupKullanicilari>().Any(x => x.KullaniciUid == yeni.Uid && x.Grup == "Merkez"));
                // Signing in the returning user rekeys facility 100411 to 5000377, on the user and
                // on every application that carried it.
                Assert.AreEqual(5000377, context.Set<Kullanici>().Single(x => x.TCNO == "22222222220").TesisId);
                Assert.AreEqual(5000377, context.Set<Basvuru>().Single(x => x.Uid == basvuruUid).TesisId);
            }
            // The application's rekey is logged to FBS with its uid as the title.
            Assert.IsTrue(StandIns.Fbs.Loglar.Any(x => x.Baslik == basvuruUid && x.Kod == "Basvuru" && x.UygulamaId == 18));
        }

        [Test]
        public void F2_UnknownSession_NoUser()
        {
            var service = TestDatabase.Service<FBSIntegrationService>();
            // Counted through the shared context before the call. The recount uses a fresh
            // context, so any user the service wrote would show up.
            var kullanicilar = TestDatabase.Context.Set<Kullanici>().Count();

            // An unknown session yields an empty string instead of a user id, and no row is added.
            Assert.AreEqual("", service.ControlFBSUser("OTURUM-YOK"));
            using (var context = new SyvazaDbContext())
                Assert.AreEqual(kullanicilar, context.Set<Kullanici>().Count());
        }

        [Test]
        public void F3_FacilityByCknAndTaxNumber()
        {
            var service = TestDatabase.Service<FBSIntegrationService>();

            var tesis = service.GetTesisBilgileriByTesisId(new TesisRequest { TesisId = 5000123 });
            Assert.IsTrue(tesis.Status.IsSuccess);
            Assert.AreEqual("Anadolu Çimento Fabrikası", tesis.Item.Ad);
            Assert.AreEqual(6, tesis.Item.Il);
            var vergiNo = service.GetTesisBilgileriByVergiNo(new TesisRequest { VergiNo = "1234567890" });
            // AreEquivalent ignores order, so the lookup by tax number may return the two
            // facilities in any order.
            CollectionAssert.AreEquivalent(new[] { 100234m, 100235m }, vergiNo.Items.Select(x => x.TesisId).ToArray());
            // the asmx client of the older service runs where its address is configured: in the web application
            CollectionAssert.AreEqual(new[] { "Ege Tekstil Boyahanesi;İzmir;100411" }, WebSite.Current.Tesisler("GetTesisBilgileriByTesisIdOld", 100411, null));
            // The older tax number lookup returns a list, and only its length is checked.
            Assert.AreEqual(1, WebSite.Current.Tesisler("GetTesisBilgileriByVergiNoOld", 0, "2345678901").Length);

            // every facility of the registry's data, by its ÇKN and by its tax number
            foreach (var satir in File.ReadAllLines(Path.Combine(TestContext.CurrentContext.TestDirectory, "tesisler.csv")).Skip(1).Select(x => x.Split(';')))
            {
                // Each CSV line after the header is split on ';'. Column 1 is the ÇKN queried and
                // column 3 its expected name; column 2 is the tax number, whose results must
                // include the facility id in column 0.
                Assert.AreEqual(satir[3], service.GetTesisBilgileriByTesisId(new TesisRequest { TesisId = decimal.Parse(satir[1]) }).Item.Ad);
                Assert.IsTrue(service.GetTesisBilgileriByVergiNo(new TesisRequest { VergiNo = satir[2] }).Items.Any(x => x.TesisId == decimal.Parse(satir[0])));
            }
        }
    }
}
