/*
 * Integration tests for the DYS flow of an application. Each test creates its own application with
 * Basvurular.Yeni and drives WebSite.Current.Dys to send, preview or fetch a draft's result. It
 * then reads the outcome back through Basvurular.Oku, the draft list in StandIns.Dys.Taslaklar, or
 * a fresh SyvazaDbContext. Signing sits between sending and SonucGetir, because it needs the
 * DYSTaslakId the send writes onto the application. The fixed validity window is passed in every
 * call and checked again in the stored laboratory parameters and the certificate text.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Data;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Integration
{
    [TestFixture]
    public class DYSIntegrationTests
    {
        /// <summary>
        /// Default user passed as the kullanici argument; calls that pass "bilinmeyen" instead are
        /// expected to return false, so this is the name the DYS path accepts.
        /// </summary>
        private const string DysKullanicisi = "dys.onay";
        /// <summary>
        /// Start and end of the validity window sent with every Dys call; later asserts expect the
        /// saved laboratory parameters to carry exactly these two values.
        /// </summary>
        private static readonly DateTime Baslangic = new DateTime(2024, 1, 15);
        private static readonly DateTime Bitis = new DateTime(2028, 1, 15);

        [OneTimeSetUp]
        public void Sablon()
        {
            // Runs once before all tests; everything else each test needs comes from its own
            // Basvurular.Yeni call.
            Basvurular.Sablon();
        }

        /// <summary>
        /// Fixes the fourth argument of the eight-argument Dys call to 1 and the last to an empty
        /// string. The object result is cast by callers to bool for send methods and to byte[] for
        /// preview methods.
        /// </summary>
        private static object Dys(string method, Basvuru basvuru, string belgeNo, string kullanici = DysKullanicisi)
        {
            return WebSite.Current.Dys(method, basvuru.Uid, 1, kullanici, belgeNo, Baslangic, Bitis, "");
        }

        // the signer's act at DYS
        private static string Imzala(int evrakId)
        {
            // Posts an empty body to the imzala endpoint on the port read from the Dys.Port app
            // setting and returns the response body; the using block disposes the client after the
            // single call.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.UploadString($"http://127.0.0.1:{ConfigurationManager.AppSettings["Dys.Port"]}/EvrakServis/imzala?evrakId={evrakId}", "");
        }

        [Test]
        public void D1_DysApprovalRecorded_CertificateDraftSent()
        {
            var basvuru = Basvurular.Yeni(BasvuruTipi.Yeterlik);
            var request = DYSHelper.GetDYSRequest();
            request.BasvuruUid = basvuru.Uid;
            // The user row for DosyaSorumlusuUid is saved before the service runs, so GetDYS below
            // can resolve DosyaSorumlusuAdi from it.
            TestDatabase.Context.Set<Kullanici>().Add(new Kullanici { Uid = request.DosyaSorumlusuUid, Ad = "Dosya Sorumlusu" });
            TestDatabase.Context.SaveChanges();
            var service = TestDatabase.Service<DYSService>();

            Assert.IsTrue(service.AddDYSUpdateBasvuru(request).Status.IsSuccess);
            // The rejected send with an unknown user must not leave anything that blocks the next
            // send with the default user, which succeeds for the same document number.
            Assert.IsFalse((bool)Dys("TaslakGonder", basvuru, "YB-2024-001", "bilinmeyen"));
            Assert.IsTrue((bool)Dys("TaslakGonder", basvuru, "YB-2024-001"));

            var gonderilen = Basvurular.Oku(basvuru.Uid);
            Assert.AreEqual(BasvuruStatusu.BelgeOnaySureci.Value, gonderilen.StatuId);
            // Single requires exactly one recorded draft with the id stored on the application;
            // its attachments must come in order, annex first and certificate second.
            var taslak = StandIns.Dys.Taslaklar.Single(t => t.Id == gonderilen.DYSTaslakId);
            Assert.AreEqual(new[] { "Belge eki", "Belge" }, taslak.Parametre.evrakEkList.Select(e => e.aciklama).ToArray());
            var kayit = service.GetDYS(request);
            Assert.IsTrue(kayit.Status.IsSuccess);
            Assert.AreEqual("Dosya Sorumlusu", kayit.Item.DosyaSorumlusuAdi);
            Assert.AreEqual(basvuru.LaboratuvarAdi, kayit.Item.Laboratuvar);
        }

        [Test]
        public void F1_Draft_Preview_Sign_Result_AppliesLaboratory()
        {
            var basvuru = Basvurular.Yeni(BasvuruTipi.Yeterlik);

            // Previews work before any draft is sent; the returned bytes are turned into text by
            // Basvurular.Metin. The date check uses ToShortDateString, so it follows the current
            // culture's format.
            var belge = Basvurular.Metin((byte[])Dys("TaslakBelgeOnizle", basvuru, "YB-2024-002"));
            StringAssert.Contains("YB-2024-002", belge);
            StringAssert.Contains(basvuru.LaboratuvarAdi, belge);
            StringAssert.Contains(Bitis.ToShortDateString(), belge);
            var ek = Basvurular.Metin((byte[])Dys("TaslakBelgeEkiOnizle", basvuru, "YB-2024-002"));
            StringAssert.Contains("Karbon monoksit", ek);
            StringAssert.Contains("TS ISO 9096", ek);

            Assert.IsTrue((bool)Dys("TaslakGonderStrategy", basvuru, "YB-2024-002"));
            var taslakId = Basvurular.Oku(basvuru.Uid).DYSTaslakId.Value;
            Assert.AreEqual("imzalandı", Imzala(taslakId));
            // After signing, SonucGetir is called with the draft id read back from the application
            // and must return true.
            Assert.IsTrue((bool)WebSite.Current.Dys("SonucGetir", basvuru.Uid, taslakId, 1));

            var onaylanan = Basvurular.Oku(basvuru.Uid);
            Assert.AreEqual(BasvuruStatusu.Onaylandi.Value, onaylanan.StatuId);
            // A signed draft leaves DYSSonucId at 4; the unsigned case below expects 1.
            Assert.AreEqual(4, onaylanan.DYSSonucId);
            using (var context = new SyvazaDbContext())
            {
                Assert.AreEqual(basvuru.LaboratuvarAdi, context.Set<Laboratuvar>().Single(x => x.Uid == basvuru.LaboratuvarUid).Ad);
                var parametreler = context.Set<LaboratuvarBelgeParametresi>().Where(x => x.LaboratuvarUid == basvuru.LaboratuvarUid).ToList();
                // Approval writes exactly two parameter rows for the laboratory, each carrying the
                // window start and end dates.
                Assert.AreEqual(2, parametreler.Count);
                Assert.IsTrue(parametreler.All(x => x.MKPMGecerlilikBaslangicTarihi == Baslangic && x.MKPMGecerlilikBitisTarihi == Bitis));
            }
        }

        [Test]
        public void F1_UnsignedDraft_SonucGetirLeavesApplication()
        {
            var basvuru = Basvurular.Yeni(BasvuruTipi.Yeterlik);
            Assert.IsTrue((bool)Dys("TaslakGonder", basvuru, "YB-2024-003"));
            var taslakId = Basvurular.Oku(basvuru.Uid).DYSTaslakId.Value;

            // The return value is not asserted; the test only checks that the application stays in
            // BelgeOnaySureci with DYSSonucId 1 and that no Laboratuvar row was created.
            WebSite.Current.Dys("SonucGetir", basvuru.Uid, taslakId, 1);

            var kayit = Basvurular.Oku(basvuru.Uid);
            Assert.AreEqual(BasvuruStatusu.BelgeOnaySureci.Value, kayit.StatuId);
            Assert.AreEqual(1, kayit.DYSSonucId);
            using (var context = new SyvazaDbContext())
                Assert.IsFalse(context.Set<Laboratuvar>().Any(x => x.Uid == basvuru.LaboratuvarUid));
        }

        [TestCase("AdresDegisikligi")]
        [TestCase("UnvanDegisikligi")]
        [TestCase("KapsamGenisletmeDaraltma")]
        [TestCase("BelgeYenileme")]
        public void F1_DraftOfEachApplicationType(string tipAdi)
        {
            // Reads the static BasvuruTipi field by name through reflection; each TestCase string
            // must match a field name exactly, or GetField returns null and the test throws.
            var tip = (BasvuruTipi)typeof(BasvuruTipi).GetField(tipAdi).GetValue(null);
            var basvuru = Basvurular.Yeni(tip);

            // Appending tip.Value keeps the document number distinct for each case.
            Assert.IsFalse((bool)Dys("TaslakGonderStrategy", basvuru, "YB-2024-" + tip.Value, "bilinmeyen"));
            Assert.IsTrue((bool)Dys("TaslakGonderStrategy", basvuru, "YB-2024-" + tip.Value));

            var kayit = Basvurular.Oku(basvuru.Uid);
            Assert.AreEqual(BasvuruStatusu.BelgeOnaySureci.Value, kayit.StatuId);
            var taslak = StandIns.Dys.Taslaklar.Single(t => t.Id == kayit.DYSTaslakId);
            // the title change sends the certificate alone, the others its annex too
            Assert.AreEqual(tip == BasvuruTipi.UnvanDegisikligi ? 1 : 2, taslak.Parametre.evrakEkList.Length);
            // For the title change there is no annex, so this loop runs zero times.
            foreach (var ek in taslak.Parametre.evrakEkList.Where(e => e.aciklama == "Belge eki"))
                StringAssert.Contains("Çevresel gürültü", Basvurular.Metin(ek.dosya));
            var belge = taslak.Parametre.evrakEkList.Single(e => e.aciklama == "Belge");
            // For the title change the certificate must show the application's Unvan; the other
            // types show the laboratory name.
            StringAssert.Contains(tip == BasvuruTipi.UnvanDegisikligi ? basvuru.Unvan : basvuru.LaboratuvarAdi, Basvurular.Metin(belge.dosya));
        }

        [Test]
        public void F1_ScopeChangeApproved_ArchivesTheOldLaboratoryWithItsParameters()
        {
            var basvuru = Basvurular.Yeni(BasvuruTipi.KapsamGenisletmeDaraltma);
            Assert.IsTrue((bool)Dys("TaslakGonderStrategy", basvuru, "YB-2024-005"));
            var taslakId = Basvurular.Oku(basvuru.Uid).DYSTaslakId.Value;
            // The signing response is not checked here; only SonucGetir's result and the database
            // state are asserted.
            Imzala(taslakId);
            Assert.IsTrue((bool)WebSite.Current.Dys("SonucGetir", basvuru.Uid, taslakId, 1));

            using (var context = new SyvazaDbContext())
            {
                var mevcut = context.Set<Laboratuvar>().Single(x => x.Uid == basvuru.LaboratuvarUid);
                // Single requires exactly one archived row pointing back through RefLabUid. The
                // active row keeps the original uid and gets all three parameters, and the
                // inactive archive keeps just the one it had before.
                var arsiv = context.Set<Laboratuvar>().Single(x => x.RefLabUid == basvuru.LaboratuvarUid);
                Assert.IsTrue(mevcut.Aktif);
                Assert.IsFalse(arsiv.Aktif);
                CollectionAssert.AreEquivalent(new[] { "Çevresel gürültü", "Toz", "Karbon monoksit" },
                    context.Set<LaboratuvarBelgeParametresi>().Where(x => x.LaboratuvarUid == mevcut.Uid).Select(x => x.Parametre).ToList());
                Assert.AreEqual("Çevresel gürültü", context.Set<LaboratuvarBelgeParametresi>().Single(x => x.LaboratuvarUid == arsiv.Uid).Parametre);
            }
        }
    }
}
