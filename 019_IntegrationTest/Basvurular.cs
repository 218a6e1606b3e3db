/*
 * Seeds and reads data for the integration tests through the real database. Sablon copies the
 * shipped template files into the hosted site's App_Data/Files and runs Sablon.sql. Yeni saves one
 * Basvuru in the BelgeHazirlaniyor status, with the child rows its type needs, and Oku reloads a
 * row untracked. Metin pulls the text out of a .docx. Each Uid is built from a fresh Guid, so
 * every call makes rows that no earlier test shares. Sablon reads WebSite.Files, which goes
 * through WebSite.Current, so calling it also brings up the hosted site.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Npgsql;
using NUnit.Framework;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data;
using Syvaza.Data.Entity;

namespace Syvaza.Test.Integration
{
    // Applications as they stand when their certificate goes to DYS, and the certificate template.
    public static class Basvurular
    {
        // the templates as they ship (001_SyvazaBusiness/src/App_Data): the files in the site's App_Data/Files, the rows of Sablon.sql
        public static void Sablon()
        {
            // The path is relative, so it only resolves while the test output sits four folders
            // below the folder holding 001_SyvazaBusiness.
            var appData = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../001_SyvazaBusiness/src/App_Data");
            // Overwrite is true, so a second call in the same run finds the files already there
            // and replaces them instead of throwing.
            foreach (var sablon in Directory.GetFiles(Path.Combine(appData, "Files")))
                File.Copy(sablon, Path.Combine(WebSite.Files, Path.GetFileName(sablon)), true);
            // The script goes to the server as one command text on a plain Npgsql connection,
            // using the test database's connection string.
            using (var connection = new NpgsqlConnection(TestDatabase.Context.Database.Connection.ConnectionString))
            using (var command = new NpgsqlCommand(File.ReadAllText(Path.Combine(appData, "Sablon.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static Basvuru Yeni(BasvuruTipi tip)
        {
            var basvuru = new Basvuru
            {
                Uid = Uid(),
                TipId = tip.Value,
                Tip = tip.DisplayName,
                StatuId = BasvuruStatusu.BelgeHazirlaniyor.Value,
                Statu = BasvuruStatusu.BelgeHazirlaniyor.DisplayName,
                BasvuruTarihi = DateTime.Now,
                LaboratuvarUid = Uid(),
                LaboratuvarAdi = "Çevre Ölçüm Laboratuvarı " + tip.Value,
                LaboratuvarTuruId = LaboratuvarTuru.Ozel.Value,
                Unvan = "Yeni Ünvan Çevre Ölçüm Ltd.",
                Adres = "Sanayi Mahallesi 4. Sokak No:7",
                PostaKodu = "06930",
                Il = "Ankara",
                Ilce = "Sincan"
            };
            using (var context = new SyvazaDbContext())
            {
                context.Set<Basvuru>().Add(basvuru);
                // These two types carry their own scope rows: two Emisyon parameters tied to the
                // application. The DYS tests look for them in the annex and in the approved
                // laboratory.
                if (tip == BasvuruTipi.Yeterlik || tip == BasvuruTipi.KapsamGenisletmeDaraltma)
                {
                    context.Set<BasvuruBelgeParametresi>().Add(new BasvuruBelgeParametresi { Uid = Uid(), BasvuruUid = basvuru.Uid, MKPMUid = Uid(), Kapsam = "Emisyon", Parametre = "Toz", Metot = "TS ISO 9096" });
                    context.Set<BasvuruBelgeParametresi>().Add(new BasvuruBelgeParametresi { Uid = Uid(), BasvuruUid = basvuru.Uid, MKPMUid = Uid(), Kapsam = "Emisyon", Parametre = "Karbon monoksit", Metot = "TS ISO 12039" });
                }
                // Yeterlik gets file, staff and device rows. Every other type instead gets an
                // existing Laboratuvar under the application's LaboratuvarUid with one Gürültü
                // parameter, which the DYS annex checks expect to find.
                if (tip == BasvuruTipi.Yeterlik)
                {
                    context.Set<BasvuruLaboratuvarDosyasi>().Add(new BasvuruLaboratuvarDosyasi { Uid = Uid(), BasvuruUid = basvuru.Uid, Ad = "Kalite el kitabı" });
                    context.Set<BasvuruLaboratuvarPersoneli>().Add(new BasvuruLaboratuvarPersoneli { Uid = Uid(), BasvuruUid = basvuru.Uid, Ad = "Zeynep Kaya" });
                    context.Set<BasvuruLaboratuvarCihazi>().Add(new BasvuruLaboratuvarCihazi { Uid = Uid(), BasvuruUid = basvuru.Uid, Ad = "Baca gazı analizörü" });
                }
                else
                {
                    context.Set<Laboratuvar>().Add(new Laboratuvar { Uid = basvuru.LaboratuvarUid, Ad = basvuru.LaboratuvarAdi, BelgeBaslangicTarihi = new DateTime(2022, 3, 1), BelgeBitisTarihi = new DateTime(2026, 3, 1) });
                    context.Set<LaboratuvarBelgeParametresi>().Add(new LaboratuvarBelgeParametresi { Uid = Uid(), LaboratuvarUid = basvuru.LaboratuvarUid, MKPMUid = Uid(), Kapsam = "Gürültü", Parametre = "Çevresel gürültü", Metot = "TS ISO 1996-2" });
                }
                // One SaveChanges writes the application and its children together. The context is
                // disposed right after, so the entity handed back is no longer tracked.
                context.SaveChanges();
            }
            return basvuru;
        }

        public static Basvuru Oku(string uid)
        {
            // A new context with AsNoTracking returns the row as the database holds it now,
            // including changes made by the hosted web application. Single throws if the uid
            // matches no row.
            using (var context = new SyvazaDbContext())
                return context.Set<Basvuru>().AsNoTracking().Single(x => x.Uid == uid);
        }

        // the text of a .docx
        public static string Metin(byte[] docx)
        {
            // The package is opened read-only from memory. InnerText runs the body's text
            // together, so callers only test for substrings.
            using (var stream = new MemoryStream(docx))
            using (var belge = WordprocessingDocument.Open(stream, false))
                return belge.MainDocumentPart.Document.Body.InnerText;
        }

        /// <summary>
        /// Each call draws a new Guid, so keys never repeat between calls.
        /// </summary>
        private static string Uid() => StringHelper.ToNoDashString(Guid.NewGuid());
    }
}
