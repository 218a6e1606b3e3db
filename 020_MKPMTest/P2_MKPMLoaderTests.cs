/*
 * Builds a fresh mkpm_test database once, then empties the catalogue and MKPM tables before each
 * test. Each test writes a workbook, runs the loader and counts what it wrote. Both App.config
 * connection strings are used: SyvazaDbContext to drop and create the database, and syvaza for
 * truncating and querying. When SYVAZA_PG_PORT is set, their port is rewritten in place. The
 * assertions pin the loader's rules: each catalogue value is stored once, a Metot is told apart by
 * its number and text together, and a repeated workbook row goes to MKPM2 rather than MKPM.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Npgsql;
using NUnit.Framework;
using Syvaza.Data;

namespace MKPM.Test
{
    // The MKPM loader on the database "mkpm_test" (127.0.0.1; the port SYVAZA_PG_PORT gives, else 54329), made as the
    // README's database step makes it: DBCreator's tables, then MKPMTables.sql. Each test writes mkpm.xlsx in a folder
    // of its own and runs the loader's Main there, as the program is started.
    [TestFixture]
    public class P2_MKPMLoaderTests
    {
        /// <summary>
        /// Written as the first row of every workbook, so the loader meets the column titles of a
        /// real file before the data.
        /// </summary>
        private static readonly string[] Header = { "Mevzuat", "Kapsam", "Parametre", "Metot", "Metot Numarası" };

        private string _folder;

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            var port = Environment.GetEnvironmentVariable("SYVAZA_PG_PORT");
            foreach (ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings)
            {
                // A string changes only when the variable is set and it contains the exact text
                // "Port=54329;", semicolon included.
                if (!string.IsNullOrEmpty(port) && settings.ConnectionString.Contains("Port=54329;"))
                {
                    // The collection from ConfigurationManager is read-only. Both private field
                    // names are tried, and ?. skips whichever does not exist, so ConnectionString
                    // can then be assigned.
                    foreach (var name in new[] { "_bReadOnly", "readOnly" })
                        typeof(ConfigurationElement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(settings, false);
                    settings.ConnectionString = settings.ConnectionString.Replace("Port=54329;", "Port=" + port + ";");
                }
            }

            // Connects to the server's postgres database, because PostgreSQL refuses to drop the
            // database a session is connected to.
            var server = new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString) { Database = "postgres" };
            // WITH (FORCE) ends other sessions on mkpm_test before dropping it.
            Execute(server.ConnectionString, "DROP DATABASE IF EXISTS mkpm_test WITH (FORCE)");
            Database.SetInitializer(new CreateDatabaseIfNotExists<SyvazaDbContext>());
            using (var context = new SyvazaDbContext())
            {
                // true forces the initializer to run now even if EF already ran it in this
                // AppDomain, so DBCreator's tables exist before the script below.
                context.Database.Initialize(true);
            }
            // MKPMTables.sql runs on the freshly created database, after EF's tables are in place.
            Execute(ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString,
                File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "MKPMTables.sql")));
        }

        [SetUp]
        public void EmptyTables()
        {
            // RESTART IDENTITY resets the Id sequences, so each test starts from the same ids
            // whatever earlier tests inserted.
            Execute(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString,
                "TRUNCATE \"Mevzuat\", \"Kapsam\", \"Parametre\", \"Metot\", \"MKPM\", \"MKPM2\" RESTART IDENTITY");
            // The loader reads mkpm.xlsx from the working directory, so each test gets a folder of
            // its own.
            _folder = Path.Combine(Path.GetTempPath(), "mkpm_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        [TearDown]
        public void RemoveFolder()
        {
            // The recursive delete removes the workbook and anything else left in the folder.
            Directory.Delete(_folder, true);
        }

        [Test]
        public void P2_Workbook_FillsCatalogueTables_AndRepeatsGoToMkpm2()
        {
            // The fourth row repeats the first. Two of each catalogue value gives 2 rows per
            // table; the three distinct rows go to MKPM and the repeat to MKPM2. The quote in Atık
            // Su'lar must reach the database unchanged.
            RunLoader(
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su'lar", "pH", "Elektrometrik Metot", "SM 4500-H+ B" },
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su'lar", "KOİ", "Açık Reflüks Metodu", "SM 5220 B" },
                new[] { "Hava Kalitesi Yönetmeliği", "İmisyon", "pH", "Elektrometrik Metot", "SM 4500-H+ B" },
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su'lar", "pH", "Elektrometrik Metot", "SM 4500-H+ B" });

            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"Mevzuat\""));
            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"Kapsam\""));
            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"Parametre\""));
            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"Metot\""));
            Assert.AreEqual(3L, Scalar("SELECT COUNT(*) FROM \"MKPM\""));
            Assert.AreEqual(1L, Scalar("SELECT COUNT(*) FROM \"MKPM2\""));
            Assert.AreEqual(3L, Scalar(LinkedRows("MKPM")));
            Assert.AreEqual(1L, Scalar(LinkedRows("MKPM2")));
            // MKPM2 keeps the texts as well: the method number under Metot and the method text
            // under MetotAciklama.
            Assert.AreEqual("Su Kirliliği Kontrolü Yönetmeliği|Atık Su'lar|pH|SM 4500-H+ B|Elektrometrik Metot",
                Scalar("SELECT \"Mevzuat\" || '|' || \"Kapsam\" || '|' || \"Parametre\" || '|' || \"Metot\" || '|' || \"MetotAciklama\" FROM \"MKPM2\""));
        }

        [Test]
        public void P2_SameMethodNumberWithAnotherText_IsAnotherMetot()
        {
            // One number, SM 4500-H+ B, with two texts must make two Metot rows. The third row
            // repeats the second, so it lands in MKPM2.
            RunLoader(
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su", "pH", "Elektrometrik Metot", "SM 4500-H+ B" },
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su", "pH", "Elektrometrik Metot (sahada)", "SM 4500-H+ B" },
                new[] { "Su Kirliliği Kontrolü Yönetmeliği", "Atık Su", "pH", "Elektrometrik Metot (sahada)", "SM 4500-H+ B" });

            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"Metot\" WHERE \"Ad\" = 'SM 4500-H+ B'"));
            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM \"MKPM\""));
            Assert.AreEqual(1L, Scalar("SELECT COUNT(*) FROM \"MKPM2\""));
            // The extra condition checks that each row points at the Metot with its own text, not
            // just one with the same number.
            Assert.AreEqual(2L, Scalar(LinkedRows("MKPM") + " AND t.\"Aciklama\" = k.\"MetotAciklama\""));
            Assert.AreEqual(1L, Scalar(LinkedRows("MKPM2") + " AND t.\"Aciklama\" = k.\"MetotAciklama\""));
        }

        // Rows of an MKPM table whose four Id columns point at the catalogue rows their Uid columns name.
        private static string LinkedRows(string table)
        {
            // The inner joins drop any row whose Id has no catalogue row or whose Uid disagrees
            // with it. The count therefore equals the table's row count only when every link is
            // consistent.
            return "SELECT COUNT(*) FROM \"" + table + "\" k"
                + " JOIN \"Mevzuat\" m ON m.\"Id\" = k.\"MevzuatId\" JOIN \"Kapsam\" s ON s.\"Id\" = k.\"KapsamId\""
                + " JOIN \"Parametre\" p ON p.\"Id\" = k.\"ParametreId\" JOIN \"Metot\" t ON t.\"Id\" = k.\"MetotId\""
                + " WHERE m.\"Uid\" = k.\"MevzuatUid\" AND s.\"Uid\" = k.\"KapsamUid\" AND p.\"Uid\" = k.\"ParametreUid\" AND t.\"Uid\" = k.\"MetotUid\"";
        }

        private void RunLoader(params string[][] rows)
        {
            WriteWorkbook(Path.Combine(_folder, "mkpm.xlsx"), rows);
            // Main is looked up as a non-public static method, so the MKPMLoader assembly must be
            // loadable from the test output.
            var main = Assembly.Load("MKPMLoader").GetType("MKPMLoader.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var folder = Environment.CurrentDirectory;
            // The working directory is restored in finally, so a loader that throws does not leave
            // later tests in a folder that TearDown deletes.
            Environment.CurrentDirectory = _folder;
            try
            {
                // Called with an empty args array, as a start without arguments. Anything Main
                // throws arrives wrapped in TargetInvocationException.
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }

        // A workbook whose "Sheet1" holds the header row and the given rows, as text cells.
        private static void WriteWorkbook(string path, string[][] rows)
        {
            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                var worksheet = workbook.AddNewPart<WorksheetPart>();
                var data = new SheetData();
                foreach (var values in new[] { Header }.Concat(rows))
                {
                    var row = new Row();
                    foreach (var value in values)
                    {
                        // Inline strings keep every value as text, with no shared string table to
                        // write.
                        row.AppendChild(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(value)) });
                    }
                    data.AppendChild(row);
                }
                worksheet.Worksheet = new Worksheet(data);
                // The sheet is linked to its part by relationship id, and disposing the document
                // saves the package.
                workbook.Workbook.AppendChild(new Sheets(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = 1, Name = "Sheet1" }));
            }
        }

        private static void Execute(string connectionString, string sql)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["syvaza"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                // COUNT(*) comes back from PostgreSQL as a long, so the expected counts are
                // written as 2L and the like.
                return command.ExecuteScalar();
            }
        }
    }
}
