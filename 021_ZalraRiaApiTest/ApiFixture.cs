/*
 * Gives every test fixture a freshly built PostgreSQL database and a way to call the site's V1
 * controller as a request with a token would. NUnit runs CreateDatabase once for each derived
 * fixture, before that fixture's own one-time setup. Each fixture therefore starts from the schema
 * and seed alone, while its tests share whatever they add. Api builds a new controller on each
 * call and runs its action filter against a stub HttpContextBase whose request carries only the
 * Authorization header and a user agent. StatusOf and Data unwrap the action results the tests get
 * back.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Npgsql;
using NUnit.Framework;
using zalraria.api;
using zalraria.api.Controllers;
using zalraria.business;

namespace ZalraRia.Api.Test
{
    // Each fixture runs on a database made anew from Sql/schema.sql and Sql/seed.sql: "zalraria_api_test" on the server of
    // App.config's "ZalraRiaDbContext" (127.0.0.1; the port SYVAZA_PG_PORT gives, else 54329).
    public abstract class ApiFixture
    {
        public const string Token = "7C1D2E3F4A5B46C7D8E9F0A1B2C3D4E5";
        public const string AdminEmail = "admin@firma.com";
        public const string AdminPassword = "Admin123";

        public static string ConnectionString => ConfigurationManager.ConnectionStrings["ZalraRiaDbContext"].ConnectionString;

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            var settings = ConfigurationManager.ConnectionStrings["ZalraRiaDbContext"];
            var port = Environment.GetEnvironmentVariable("SYVAZA_PG_PORT");
            // ConfigurationManager hands out read-only settings, so the rewrite first clears the
            // private read-only flag. The loop tries both field names, and ?. skips whichever one
            // the running runtime lacks. The Contains test leaves the string alone when it already
            // names this port.
            if (!string.IsNullOrEmpty(port) && !settings.ConnectionString.Contains("Port=" + port + ";"))
            {
                foreach (var name in new[] { "_bReadOnly", "readOnly" })
                    typeof(ConfigurationElement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(settings, false);
                settings.ConnectionString = new NpgsqlConnectionStringBuilder(settings.ConnectionString) { Port = int.Parse(port) }.ConnectionString;
            }

            var builder = new NpgsqlConnectionStringBuilder(settings.ConnectionString);
            var database = builder.Database;
            // A database can't be dropped over a connection to itself, so the drop and create go
            // through the postgres maintenance database.
            builder.Database = "postgres";
            // Clearing the pools stops pooled connections from an earlier fixture from holding the
            // old database open during the drop.
            NpgsqlConnection.ClearAllPools();
            Execute(builder.ConnectionString, "DROP DATABASE IF EXISTS " + database + " WITH (FORCE)");
            Execute(builder.ConnectionString, "CREATE DATABASE " + database);

            var sql = Path.Combine(TestContext.CurrentContext.TestDirectory, "Sql");
            // The seed runs after the schema because it fills the tables the schema creates. Each
            // file is sent as a single command text.
            Execute(settings.ConnectionString, File.ReadAllText(Path.Combine(sql, "schema.sql")));
            Execute(settings.ConnectionString, File.ReadAllText(Path.Combine(sql, "seed.sql")));
        }

        public static void Execute(string connectionString, string sql)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        // The controller as the site makes it (ServiceResolver), after its token check has run on a request with this
        // Authorization header; null when the check turned the request away.
        public static V1Controller Api(string token = Token)
        {
            // The resolver makes a new controller here each time, so no controller state carries
            // from one Api() call to the next.
            var controller = (V1Controller)new ServiceResolver().GetService(typeof(V1Controller));
            var httpContext = new RequestContext_(token);
            controller.ControllerContext = new ControllerContext(new RequestContext(httpContext, new RouteData()), controller);

            var executing = new ActionExecutingContext { RequestContext = controller.ControllerContext.RequestContext, Controller = controller };
            ((IActionFilter)controller).OnActionExecuting(executing);
            // The filter turns a request away by setting Result, so any result at all counts as a
            // rejection.
            return executing.Result == null ? controller : null;
        }

        /// <summary>
        /// Both casts throw when the action returned another result type, so the test fails at the
        /// unwrapping call itself.
        /// </summary>
        public static int StatusOf(ActionResult result) => ((HttpStatusCodeResult)result).StatusCode;

        public static T Data<T>(ActionResult result) => (T)((JsonResult)result).Data;

        /// <summary>
        /// Format N gives 32 hex digits without dashes, the same shape as the public ids the API
        /// returns.
        /// </summary>
        public static string NewId() => Guid.NewGuid().ToString("N").ToUpper();

        public static ZalraRiaDbContext Context() => new ZalraRiaDbContext();

        /// <summary>
        /// Only Request is overridden. Any other HttpContextBase member throws
        /// NotImplementedException, so a filter that touched one would fail.
        /// </summary>
        private class RequestContext_ : HttpContextBase
        {
            private readonly Request_ _request;

            public RequestContext_(string token)
            {
                _request = new Request_(token);
            }

            public override HttpRequestBase Request => _request;
        }

        private class Request_ : HttpRequestBase
        {
            private readonly NameValueCollection _headers = new NameValueCollection();

            public Request_(string token)
            {
                // A null token leaves the header out entirely, which the filter sees differently
                // from an unknown value.
                if (token != null) _headers["Authorization"] = token;
            }

            public override NameValueCollection Headers => _headers;
            public override string UserAgent => "test";
        }
    }
}
