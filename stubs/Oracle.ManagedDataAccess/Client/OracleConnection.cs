// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnection (Oracle's managed ADO.NET driver, not available here):
// the services' connection, opened on the PostgreSQL database through Npgsql with the same "SyvazaDbContext" connection string.
using System;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public OracleConnection(string connectionString)
        {
            Connection = new NpgsqlConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
