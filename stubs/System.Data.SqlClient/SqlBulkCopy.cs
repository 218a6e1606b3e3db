// Stand-in for System.Data.SqlClient.SqlBulkCopy (SQL Server, not available here): WriteToServer copies a DataTable's
// rows into the destination table with PostgreSQL's COPY (text format) through Npgsql. As with SQL Server, the destination
// table and columns are matched without regard to case, only the mapped columns are written (the others, an identity
// key among them, take their defaults), and a source value of DBNull is written as NULL.
// Compiled into the program that uses it, where it takes the place of the framework's type (warning CS0436).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System.Data.SqlClient
{
    public sealed class SqlBulkCopy : IDisposable
    {
        private readonly SqlConnection _connection;

        public SqlBulkCopy(SqlConnection connection)
        {
            _connection = connection;
        }

        public string DestinationTableName { get; set; }

        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new SqlBulkCopyColumnMappingCollection();

        public void WriteToServer(DataTable table)
        {
            var destination = _connection.TableName(DestinationTableName);
            var columns = _connection.Tables[destination];
            var mappings = ColumnMappings.Select(m =>
            {
                string stored;
                if (!columns.TryGetValue(m.DestinationColumn, out stored))
                {
                    throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");
                }
                return new { m.SourceColumn, Destination = stored };
            }).ToList();

            var copy = "COPY " + SqlCommand.Quote(destination) + " (" + string.Join(", ", mappings.Select(m => SqlCommand.Quote(m.Destination))) + ") FROM STDIN";
            using (var writer = _connection.Connection.BeginTextImport(copy))
            {
                foreach (DataRow row in table.Rows)
                {
                    writer.Write(string.Join("\t", mappings.Select(m => CopyText(row[m.SourceColumn]))) + "\n");
                }
            }
        }

        // A value in COPY's text format, which the server converts to the destination column's type.
        private static string CopyText(object value)
        {
            if (value == DBNull.Value)
            {
                return "\\N";
            }
            var text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture)
                : value is bool ? ((bool)value ? "t" : "f")
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlBulkCopyColumnMapping
    {
        public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
        {
            SourceColumn = sourceColumn;
            DestinationColumn = destinationColumn;
        }

        public string SourceColumn { get; }

        public string DestinationColumn { get; }
    }

    public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
    {
        public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
        {
            var mapping = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
            Add(mapping);
            return mapping;
        }
    }
}
