/*
 * Points every context the tests create at one PostgreSQL database per fixture. A fixture sets the
 * static Name, TestConfiguration's connection factory builds each connection from it, and
 * TestSetup installs that configuration once before any fixture runs. Drop, Execute and Scalar
 * send raw SQL through short-lived Npgsql connections.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Npgsql;
using NUnit.Framework;
using Syvaza.PostgreSql.EF6;

namespace Syvaza.Data.Test
{
    // The PostgreSQL server the tests run on: 127.0.0.1, port from SYVAZA_PG_PORT (default 54329), user postgres.
    // SyvazaDbContext finds no "SyvazaDbContext" connection string here, so EF asks the connection factory below,
    // which points at the database the running fixture chose.
    public static class TestDatabase
    {
        public static string Name = "efprov_test_p1";

        public static string ConnectionString(string database)
        {
            var port = Environment.GetEnvironmentVariable("SYVAZA_PG_PORT");
            return "Host=127.0.0.1;Port=" + (string.IsNullOrEmpty(port) ? "54329" : port) + ";Database=" + database + ";Username=postgres";
        }

        public static void Drop(string database)
        {
            // Pooled idle connections keep sessions open on the database; clearing them, together
            // with WITH (FORCE), lets the drop go through. The drop runs from the postgres
            // database because PostgreSQL cannot drop the database a session is connected to.
            NpgsqlConnection.ClearAllPools();
            Execute("postgres", "DROP DATABASE IF EXISTS " + database + " WITH (FORCE)");
        }

        public static void Execute(string database, string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString(database)))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static object Scalar(string database, string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString(database)))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }

    public class TestConfiguration : PostgreSqlConfiguration
    {
        public TestConfiguration()
        {
            SetDefaultConnectionFactory(new ConnectionFactory());
        }

        private class ConnectionFactory : IDbConnectionFactory
        {
            public DbConnection CreateConnection(string nameOrConnectionString)
            {
                // The name or connection string EF passes in is ignored; Name is read on each
                // call.
                return new NpgsqlConnection(TestDatabase.ConnectionString(TestDatabase.Name));
            }
        }
    }

    [SetUpFixture]
    public class TestSetup
    {
        [OneTimeSetUp]
        public void RegisterProvider()
        {
            DbConfiguration.SetConfiguration(new TestConfiguration());
        }
    }
}
