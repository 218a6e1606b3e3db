/*
 * Runs the DBCreator program's Main through reflection against a dedicated PostgreSQL database and
 * checks the schema it leaves. Each DbSet of SyvazaDbContext must have a table in lab_yeterlik,
 * under the shorter name where RenamedTables lists one, and there must be exactly one
 * migration-history row. One test starts with no database and runs the creator twice to show that
 * the second run changes nothing; the other starts from an empty database made beforehand.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Npgsql;
using NUnit.Framework;

namespace Syvaza.Data.Test
{
    [TestFixture]
    public class P1_DBCreatorTests
    {
        private const string DbName = "efprov_test_p1";

        /// <summary>
        /// Entity type names whose tables carry a shorter name; the long names must not exist as
        /// tables at all.
        /// </summary>
        private static readonly Dictionary<string, string> RenamedTables = new Dictionary<string, string>
        {
            { "AnalizLaboratuvarBelgeParametresi", "AnalizLabBelgeParametresi" },
            { "BasvuruCikarilacakBelgeParametresi", "BasvCikarilacakBelgeParam" },
            { "BasvuruLaboratuvarPersoneliGorevi", "BasvuruLabPersoneliGorevi" },
            { "BasvuruLaboratuvarPersoneliUnvani", "BasvuruLabPersoneliUnvani" },
            { "EmisyonKullanilanLaboratuvarCihazi", "EmisyonKullanilanLabCihazi" },
            { "EmisyonKullanilanLaboratuvarPersoneli", "EmisyonKullanilanLabPersoneli" },
            { "ZorunluYeterlikLaboratuvarBilgisi", "ZorunluYeterlikLabBilgisi" },
            { "LaboratuvarIsbirligiParametresi", "LabIsbirligiParametresi" },
            { "AnalizYeterlikBelgeParametresi", "AnalizYeterlikBelgeParam" },
        };

        // DBCreator's Main as the program runs it, with the key it waits for already typed.
        private static void RunDbCreator()
        {
            TestDatabase.Name = DbName;
            // Main is found as a static non-public method and invoked with an empty argument
            // array.
            var main = System.Reflection.Assembly.Load("DBCreator").GetType("DBCreator.Program")
                .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            var input = System.Console.In;
            // A single newline answers the key press Main waits for, and finally puts the console
            // input back even when Main throws.
            System.Console.SetIn(new System.IO.StringReader(System.Environment.NewLine));
            try
            {
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                System.Console.SetIn(input);
            }
        }

        private static HashSet<string> Tables()
        {
            var tables = new HashSet<string>();
            using (var connection = new NpgsqlConnection(TestDatabase.ConnectionString(DbName)))
            using (var command = new NpgsqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema = 'lab_yeterlik'", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
            }
            return tables;
        }

        private static void AssertEveryDbSetHasItsTable()
        {
            // The expected names are the type arguments of the context's DbSet properties, renamed
            // where listed; the subset check lets the schema hold further tables.
            var expected = typeof(SyvazaDbContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0].Name)
                .Select(n => RenamedTables.ContainsKey(n) ? RenamedTables[n] : n)
                .ToList();
            var tables = Tables();
            CollectionAssert.IsSubsetOf(expected, tables);
            CollectionAssert.IsEmpty(RenamedTables.Keys.Intersect(tables));
        }

        // EF keeps its model history in dbo."__MigrationHistory", one row per created model.
        private static long HistoryRows()
        {
            // PostgreSQL's COUNT returns bigint, which comes back as a long.
            return (long)TestDatabase.Scalar(DbName, "SELECT COUNT(*) FROM dbo.\"__MigrationHistory\"");
        }

        [Test]
        public void P1_NoDatabase_CreatesItWithEveryTable_AndASecondRunDoesNothing()
        {
            // The database is dropped first so the creator starts with no database.
            TestDatabase.Drop(DbName);

            RunDbCreator();

            AssertEveryDbSetHasItsTable();
            var tables = Tables();
            Assert.AreEqual(1L, HistoryRows());
            // String columns are nvarchar2(2000) in the model; keys are identity columns.
            Assert.AreEqual("character varying 2000", TestDatabase.Scalar(DbName, "SELECT data_type || ' ' || character_maximum_length FROM information_schema.columns WHERE table_schema = 'lab_yeterlik' AND table_name = 'Il' AND column_name = 'Ad'"));
            Assert.AreEqual("YES", TestDatabase.Scalar(DbName, "SELECT is_identity FROM information_schema.columns WHERE table_schema = 'lab_yeterlik' AND table_name = 'Il' AND column_name = 'Id'"));

            RunDbCreator();

            // The second run leaves the same tables and still one history row, so it neither
            // rebuilds the schema nor records the model again.
            CollectionAssert.AreEquivalent(tables, Tables());
            Assert.AreEqual(1L, HistoryRows());
        }

        [Test]
        public void P1_EmptyDatabaseMadeBeforehand_GetsEveryTable()
        {
            TestDatabase.Drop(DbName);
            // The database is created empty from the postgres maintenance database, so the creator
            // finds it present but with no tables or history.
            TestDatabase.Execute("postgres", "CREATE DATABASE " + DbName);

            RunDbCreator();

            AssertEveryDbSetHasItsTable();
            Assert.AreEqual(1L, HistoryRows());
        }
    }
}
