// Stand-in for Oracle.ManagedDataAccess.Client.OracleDataReader: the rows of an OracleCommand, read from Npgsql's reader.
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Unlike ODP.NET's reader, this one is not IDisposable and is released only by Close.
    /// </summary>
    public sealed class OracleDataReader
    {
        private readonly NpgsqlDataReader _reader;

        internal OracleDataReader(NpgsqlDataReader reader)
        {
            _reader = reader;
        }

        public bool HasRows => _reader.HasRows;

        public bool Read()
        {
            return _reader.Read();
        }

        public int GetInt32(int i)
        {
            return _reader.GetInt32(i);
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
