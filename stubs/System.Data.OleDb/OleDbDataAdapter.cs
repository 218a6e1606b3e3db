// Stand-in for System.Data.OleDb.OleDbDataAdapter on the Access Database Engine's Excel driver (Windows only):
// Fill runs "SELECT * FROM [SheetName$]" by reading that sheet of the .xlsx workbook with ExcelDataReader. As the driver
// does with HDR=Yes, the sheet's first row names the columns (an empty header cell gives F1, F2, ...), each later row
// is a data row holding the cells' values (text, number as double, date, or DBNull for an empty cell); rows with no
// value at all are left out.
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        private readonly string _selectCommandText;
        private readonly OleDbConnection _connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            _selectCommandText = selectCommandText;
            _connection = selectConnection;
        }

        public int Fill(DataTable dataTable)
        {
            var sheet = Regex.Match(_selectCommandText, @"FROM\s+\[(.+)\$\]", RegexOptions.IgnoreCase).Groups[1].Value;
            using (var stream = File.OpenRead(_connection.DataSource))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Name != sheet)
                {
                    if (!reader.NextResult())
                    {
                        throw new InvalidOperationException("The workbook " + _connection.DataSource + " has no sheet " + sheet + ".");
                    }
                }

                var rows = 0;
                if (reader.Read())
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        var name = Convert.ToString(reader.GetValue(i));
                        dataTable.Columns.Add(string.IsNullOrEmpty(name) ? "F" + (i + 1) : name, typeof(object));
                    }
                }
                while (reader.Read())
                {
                    var values = new object[dataTable.Columns.Count];
                    var empty = true;
                    for (var i = 0; i < values.Length; i++)
                    {
                        values[i] = (i < reader.FieldCount ? reader.GetValue(i) : null) ?? DBNull.Value;
                        empty &= values[i] == DBNull.Value;
                    }
                    if (!empty)
                    {
                        dataTable.Rows.Add(values);
                        rows++;
                    }
                }
                return rows;
            }
        }
    }
}
