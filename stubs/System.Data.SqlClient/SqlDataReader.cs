// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server, not available here): the rows of a SqlCommand's query,
// read through Npgsql.
// Compiled into the program that uses it, where it takes the place of the framework's type (warning CS0436).
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader
    {
        private readonly NpgsqlDataReader _reader;

        internal SqlDataReader(NpgsqlDataReader reader)
        {
            _reader = reader;
        }

        public bool HasRows
        {
            get { return _reader.HasRows; }
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public string GetString(int i)
        {
            return _reader.GetString(i);
        }

        public void Close()
        {
            _reader.Close();
        }
    }
}
