/*
 * Tests AnalizService.Raporlama, which turns an analysed sample into a Word document, by calling
 * it inside a fake ASP.NET request. A one-time setup copies the template files into a fresh
 * temporary site folder and runs the template SQL against the test database. Istek maps paths into
 * that folder, and Rapor installs an HttpContext around each call. Raporlanacak prepares a sample
 * with one entered result, and Metin opens the returned bytes with the OpenXml SDK.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using DocumentFormat.OpenXml.Packaging;
using Npgsql;
using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using W = DocumentFormat.OpenXml.Wordprocessing;
using static Syvaza.Test.Jobs.NumuneServiceTests;

namespace Syvaza.Test.Jobs
{
    // The analysis report runs inside the web application: HostingEnvironment.MapPath("/App_Data/Files/") is the
    // folder of the Word templates that ship in 001_SyvazaBusiness/src/App_Data (rows of Sablon.sql).
    [TestFixture]
    public class AnalizRaporTests
    {
        /// <summary>
        /// Temporary site root with a unique Guid name; it is created in Sablonlar and removed with
        /// all its contents in Temizle.
        /// </summary>
        private string _site;

        /// <summary>
        /// A worker request for virtual root "/" at _site. MapPath strips leading slashes and joins
        /// the rest onto _site, so "/App_Data/Files/" resolves to the App_Data/Files folder under
        /// _site.
        /// </summary>
        private class Istek : SimpleWorkerRequest
        {
            private readonly string _site;

            public Istek(string site) : base("/", site, "default.aspx", "", TextWriter.Null)
            {
                _site = site;
            }

            public override string MapPath(string path) => Path.Combine(_site, path.TrimStart('/'));
        }

        [OneTimeSetUp]
        public void Sablonlar()
        {
            // The path climbs five levels from the test output directory to reach the business
            // project's App_Data.
            var appData = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../../001_SyvazaBusiness/src/App_Data");
            _site = Path.Combine(Path.GetTempPath(), "syvaza-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_site, "App_Data/Files"));
            foreach (var sablon in Directory.GetFiles(Path.Combine(appData, "Files")))
                File.Copy(sablon, Path.Combine(_site, "App_Data/Files", Path.GetFileName(sablon)));
            // Sablon.sql is run directly over Npgsql with the EF context's connection string, so
            // its rows exist before any test reports.
            using (var connection = new NpgsqlConnection(TestDatabase.Context.Database.Connection.ConnectionString))
            using (var command = new NpgsqlCommand(File.ReadAllText(Path.Combine(appData, "Sablon.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        // Raporlama as the web application calls it, inside a request (whose configuration would be the site's web.config)
        private AnalizLaboratuvarResponse Rapor(AnalizService service, AnalizLaboratuvarRequest request)
        {
            // Mono's System.Web takes over the configuration when it first sets up; the test's own is kept
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            var config = configSystem.GetValue(null);
            var context = new HttpContext(new Istek(_site));
            // This restore must come after the HttpContext constructor, because that constructor
            // is what replaces the field.
            configSystem.SetValue(null, config);
            // Gives the call an application virtual path of "/"; the finally block clears it and
            // HttpContext.Current, so later tests run outside any request.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = context;
            try
            {
                return service.Raporlama(request);
            }
            finally
            {
                HttpContext.Current = null;
                AppDomain.CurrentDomain.SetData(".appVPath", null);
            }
        }

        [OneTimeTearDown]
        public void Temizle()
        {
            Directory.Delete(_site, true);
        }

        // a sample of the kind through steps 1 and 2, its results entered and sent to reporting
        private static AnalizLaboratuvarRequest Raporlanacak(AnalizService service, int numuneCinsiId)
        {
            var numuneService = TestDatabase.Service<NumuneService>();
            var request = NumuneRequest(Personel());
            request.NumuneCinsiId = numuneCinsiId;
            request.Tesis = "Demir Çelik A.Ş.";
            var numune = numuneService.AddNumuneAdim1(request).Item;
            NumuneAdim2(numuneService, numune, out var limit, out _);
            // The lookup uses the limit's ParametreUid and expects exactly one document parameter
            // for it.
            var belgeParametresi = service.GetParametreler(new AnalizLaboratuvarBelgeParametresiRequest { Guncelleyen = 1, Uid = limit.ParametreUid }).Items.Single();
            belgeParametresi.Deger = "120";
            belgeParametresi.Orjinal = "6200";
            var sonuc = new AnalizLaboratuvarRequest
            {
                Uid = numune.AnalizLaboratuvarUid, Guncelleyen = 1, Aktif = true, Numara = numuneService.GetNumune(request).Item.NumuneNumarasi,
                NumuneStatusuId = NumuneStatusu.RaporlamaYapiliyor.Value, AnalizLaboratuvarBelgeParametreleri = new List<AnalizLaboratuvarBelgeParametresiDto> { belgeParametresi }
            };
            service.UpdateAnalizLaboratuvar(sonuc);
            return sonuc;
        }

        /// <summary>
        /// Opens the bytes read-only, counts tables, and fails if any FieldCode, meaning an
        /// unfilled merge field, remains. Paragraph texts are joined with "\n", so an assertion
        /// such as "KOİ\nmg/L\n160\n100\n120" matches consecutive paragraphs in order.
        /// </summary>
        private static string Metin(byte[] docx, out int tablolar)
        {
            using (var document = WordprocessingDocument.Open(new MemoryStream(docx), false))
            {
                var body = document.MainDocumentPart.Document.Body;
                tablolar = body.Descendants<W.Table>().Count();
                Assert.IsFalse(body.Descendants<W.FieldCode>().Any(), "merge fields left");
                return string.Join("\n", body.Descendants<W.Paragraph>().Select(p => p.InnerText));
            }
        }

        [Test]
        public void A2_Raporlama_WaterSampleReportIsAFilledDocx()
        {
            var service = TestDatabase.Service<AnalizService>();
            var request = Raporlanacak(service, NumuneCinsi.SuAtikSu.Value);

            var rapor = Rapor(service, request);

            Assert.IsTrue(rapor.Status.IsSuccess);
            var metin = Metin(rapor.Data, out var tablolar);
            Assert.AreEqual(1, tablolar);
            StringAssert.Contains("NumuneNo: " + request.Numara, metin);
            StringAssert.Contains("NumuneAlınanYerAdres: Demir Çelik A.Ş. - Test Firma Adres Bilgisi", metin);
            StringAssert.Contains("KOİ\nmg/L\n160\n100\n120", metin);
            // The template file must still be present in the site folder after the report is
            // built.
            Assert.IsTrue(File.Exists(Path.Combine(_site, "App_Data/Files/Su-Atık Su_Lab.doc")));
        }

        /// <summary>
        /// One case per sample kind id: tablo is text expected inside the single result table, or
        /// null when that kind's template has no table. For kind 9, zero tables are expected.
        /// </summary>
        [TestCase(6, "KOİ - mg/L\nSM 5220 B\n6200")]
        [TestCase(7, "KOİ\n")]
        [TestCase(8, "KOİ\n")]
        [TestCase(9, null)]
        [TestCase(10, "KOİ\n")]
        [TestCase(11, "KOİ\n")]
        [TestCase(12, "KOİ\nSM 5220 B\nmg/L")]
        public void A2_Raporlama_EachSampleKindFillsItsTemplate(int numuneCinsiId, string tablo)
        {
            var service = TestDatabase.Service<AnalizService>();
            var request = Raporlanacak(service, numuneCinsiId);

            var metin = Metin(Rapor(service, request).Data, out var tablolar);

            StringAssert.Contains("NUMUNE_CINSI: " + Core.Enumerations.Enumeration.FromValue<NumuneCinsi>(numuneCinsiId).DisplayName, metin);
            Assert.AreEqual(tablo == null ? 0 : 1, tablolar);
            if (tablo != null)
                StringAssert.Contains(tablo, metin);
        }

        [Test]
        public void A2_Raporlama_UnknownOrInvalidRequest()
        {
            var service = TestDatabase.Service<AnalizService>();
            // An unknown Uid is NotFound and an empty Uid is InvalidRequest; both come back as
            // statuses through the same request wrapper.
            Assert.AreEqual(Core.Enumerations.ResponseStatus.NotFound, Rapor(service, new AnalizLaboratuvarRequest { Uid = Guid.NewGuid().ToNoDashString(), Guncelleyen = 1 }).Status);
            Assert.AreEqual(Core.Enumerations.ResponseStatus.InvalidRequest, Rapor(service, new AnalizLaboratuvarRequest { Uid = "", Guncelleyen = 1 }).Status);
        }
    }
}
