/*
 * Builds a dedicated database with the EF model's tables and seeds it with provinces and
 * districts. The tests then run parameterized SQL over OracleConnection and OracleCommand to check
 * an ordered, filtered read and scalar results, including the no-row case.
 */
using System.Collections.Generic;
using System.Data.Entity;
using NUnit.Framework;
using Oracle.ManagedDataAccess.Client;

namespace Syvaza.Data.Test
{
    // DataService's and BasvuruService's raw SQL, unchanged, through the Oracle client stand-in on the tables the
    // EF provider created (LAB_YETERLIK written unquoted in the SQL, "lab_yeterlik" in PostgreSQL).
    [TestFixture]
    public class O4_OracleClientTests
    {
        private const string DbName = "efprov_test_oracle";

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            // The fixture's database name is set and any leftover copy dropped before the context
            // is built, so the initializer creates every table afresh.
            TestDatabase.Name = DbName;
            TestDatabase.Drop(DbName);
            Database.SetInitializer(new CreateDatabaseIfNotExists<SyvazaDbContext>());
            using (var context = new SyvazaDbContext())
            {
                context.Database.Initialize(true);
            }
            // Districts go in out of Id order and one belongs to province 34, so the read below
            // must both sort and filter to give its expected list.
            TestDatabase.Execute(DbName, "INSERT INTO LAB_YETERLIK.\"Il\" (\"Id\", \"Ad\") VALUES (6, 'ANKARA'), (34, 'İSTANBUL');"
                + "INSERT INTO LAB_YETERLIK.\"Ilce\" (\"Id\", \"Ad\", \"IlId\") VALUES (2, 'ÇANKAYA', 6), (1, 'ALTINDAĞ', 6), (3, 'KADIKÖY', 34);");
        }

        [Test]
        public void O4_GetIlcelerSql_ReadsTheProvincesDistrictsInIdOrder()
        {
            var ilceler = new List<string>();
            using (var connection = new OracleConnection(TestDatabase.ConnectionString(DbName)))
            {
                const string query = @"SELECT LAB_YETERLIK.""Ilce"".""Id"", LAB_YETERLIK.""Ilce"".""Ad"" FROM LAB_YETERLIK.""Ilce"" WHERE LAB_YETERLIK.""Ilce"".""IlId"" = :ilId ORDER BY LAB_YETERLIK.""Ilce"".""Id""";

                var command = new OracleCommand(query, connection);
                // The :ilId placeholder in the query binds to the parameter named ilId, without
                // the colon.
                command.Parameters.Add(new OracleParameter("ilId", 6));

                connection.Open();

                var reader = command.ExecuteReader();
                Assert.IsTrue(reader.HasRows);
                while (reader.Read())
                {
                    ilceler.Add(reader.GetInt32(0) + ":" + reader.GetString(1));
                }
                reader.Close();
            }
            CollectionAssert.AreEqual(new[] { "1:ALTINDAĞ", "2:ÇANKAYA" }, ilceler);
        }

        [Test]
        public void O4_IlAdSql_ExecuteScalarGivesTheNameOrNullForAnUnknownId()
        {
            foreach (var ilId in new[] { 34, 99 })
            {
                using (var conn = new OracleConnection(TestDatabase.ConnectionString(DbName)))
                {
                    var comm = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", conn);
                    comm.Parameters.Add(new OracleParameter("ilId", ilId));

                    conn.Open();

                    // Each Id opens its own connection. Id 99 has no row, so ExecuteScalar gives
                    // null rather than throwing.
                    Assert.AreEqual(ilId == 34 ? "İSTANBUL" : null, comm.ExecuteScalar());
                }
            }
        }
    }
}
