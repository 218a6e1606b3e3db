// Stand-in for Oracle.ManagedDataAccess.Client.OracleCommand: runs the services' SQL unchanged on PostgreSQL through Npgsql.
// Npgsql binds ":name" placeholders by name, as Oracle does with BindByName; the parameters are added in the order the SQL
// names them, so positional binding gives the same result.
using System;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand
    {
        private readonly NpgsqlCommand _command;

        public OracleCommand(string cmdText, OracleConnection conn)
        {
            _command = new NpgsqlCommand(cmdText, conn.Connection);
        }

        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public bool BindByName { get; set; }

        public object ExecuteScalar()
        {
            BindParameters();
            return _command.ExecuteScalar();
        }

        public OracleDataReader ExecuteReader()
        {
            BindParameters();
            return new OracleDataReader(_command.ExecuteReader());
        }

        private void BindParameters()
        {
            _command.Parameters.Clear();
            foreach (var parameter in Parameters.Items)
            {
                _command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
        }
    }
}
