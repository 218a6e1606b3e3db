// Stand-in for System.Data.OleDb.OleDbConnection on the Access Database Engine's Excel driver (Microsoft.ACE.OLEDB.12.0,
// Windows only): keeps the workbook named by the connection string's "Data Source", which OleDbDataAdapter reads.
// Compiled into the program that uses it, where it takes the place of the framework's type (warning CS0436).
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            DataSource = (string)builder["Data Source"];
        }

        internal string DataSource { get; }
    }
}
