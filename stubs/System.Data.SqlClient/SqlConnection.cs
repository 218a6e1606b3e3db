// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server, not available here): a connection to the PostgreSQL
// database through Npgsql, with a connection string in Npgsql's format whose "Search Path" names the schema the
// unqualified table names live in (as a SQL Server login's default schema does). SQL Server matches table and column
// names without regard to case; PostgreSQL keeps the case of the quoted names EF created, so on Open the connection
// learns the schema's tables and columns, and SqlCommand and SqlBulkCopy spell each name as it is stored.
// Compiled into the program that uses it, where it takes the place of the framework's type (warning CS0436).
using System.Collections.Generic;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        // the schema's table names, each table's column names and all column names, each found without regard to case
        internal readonly Dictionary<string, Dictionary<string, string>> Tables = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, string> TableNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, string> ColumnNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SqlConnection(string connectionString)
        {
            Connection = new NpgsqlConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
            using (var command = new NpgsqlCommand("SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = current_schema()", Connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var table = reader.GetString(0);
                    if (!Tables.ContainsKey(table))
                    {
                        Tables[table] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        TableNames[table] = table;
                    }
                    Tables[table][reader.GetString(1)] = reader.GetString(1);
                    ColumnNames[reader.GetString(1)] = reader.GetString(1);
                }
            }
        }

        internal string TableName(string name)
        {
            string stored;
            if (!TableNames.TryGetValue(name, out stored))
            {
                throw new InvalidOperationException("Invalid object name '" + name + "'.");
            }
            return stored;
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
