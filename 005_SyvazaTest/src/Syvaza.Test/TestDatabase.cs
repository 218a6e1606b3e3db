/*
 * Drops and recreates the test database once before any fixture in this namespace runs, then
 * shares one SyvazaDbContext, and the services built on it, with every test.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using Npgsql;
using NUnit.Framework;
using Syvaza.Data;

namespace Syvaza.Test
{
    // The database the service tests run on: "syvaza_test" on the PostgreSQL server of App.config's "SyvazaDbContext"
    // (127.0.0.1; the port SYVAZA_PG_PORT gives, else 54329; the database SYVAZA_TEST_DB names, else syvaza_test),
    // made anew once per run as DBCreator makes it.
    [SetUpFixture]
    public class TestDatabase
    {
        public static SyvazaDbContext Context { get; private set; }

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            var settings = ConfigurationManager.ConnectionStrings["SyvazaDbContext"];
            var builder = new NpgsqlConnectionStringBuilder(settings.ConnectionString);
            var port = Environment.GetEnvironmentVariable("SYVAZA_PG_PORT");
            if (!string.IsNullOrEmpty(port))
                builder.Port = int.Parse(port);
            var database = Environment.GetEnvironmentVariable("SYVAZA_TEST_DB");
            if (!string.IsNullOrEmpty(database))
                builder.Database = database;
            // The override is written back only if the string really changed. Configuration
            // connection strings are read-only at run time, so the private read-only flag is
            // cleared first under whichever of the two names exists.
            if (builder.ConnectionString != new NpgsqlConnectionStringBuilder(settings.ConnectionString).ConnectionString)
            {
                foreach (var name in new[] { "_bReadOnly", "readOnly" })
                    typeof(ConfigurationElement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(settings, false);
                settings.ConnectionString = builder.ConnectionString;
            }
            database = builder.Database;
            // The drop runs from the postgres maintenance database because a database cannot be
            // dropped by a session connected to it; FORCE ends any other sessions still open on
            // it.
            builder.Database = "postgres";
            using (var connection = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand("DROP DATABASE IF EXISTS " + database + " WITH (FORCE)", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }

            Database.SetInitializer(new CreateDatabaseIfNotExists<SyvazaDbContext>());
            Context = new SyvazaDbContext();
            // Initialize(true) builds the schema now rather than on the first query.
            Context.Database.Initialize(true);
        }

        [OneTimeTearDown]
        public void Dispose()
        {
            // The shared context is disposed only after every test in the namespace has run.
            Context?.Dispose();
        }

        // A service built as its caller builds it: from SyvazaDbContext and its repositories.
        public static T Service<T>()
        {
            // The constructor with the most parameters is used. A SyvazaDbContext parameter gets
            // the shared context, and any other is built with the context as its only argument, so
            // every service built here works on the same context.
            var constructor = typeof(T).GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters()
                .Select(p => p.ParameterType == typeof(SyvazaDbContext) ? Context : Activator.CreateInstance(p.ParameterType, Context))
                .ToArray();
            return (T)constructor.Invoke(arguments);
        }
    }
}
