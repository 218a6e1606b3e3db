// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server, not available here): runs the program's T-SQL on
// PostgreSQL through Npgsql. As SQL Server does, it takes several statements one after another without separators
// and names of tables and columns in any case: each UPDATE, INSERT or DELETE that starts a statement is set apart with
// ";", a name after FROM, JOIN, UPDATE or INTO that is one of the schema's tables, and any other name that is one of
// its columns, are written quoted as stored. "@name" parameters pass on to Npgsql as they are.
// Compiled into the program that uses it, where it takes the place of the framework's type (warning CS0436).
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand
    {
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|@\w+|[^\W\d]\w*|\(|\)|;|[\s\S]", RegexOptions.Compiled);

        private readonly string _commandText;
        private readonly SqlConnection _connection;
        private readonly NpgsqlCommand _command = new NpgsqlCommand();

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            _commandText = cmdText;
            _connection = connection;
        }

        public NpgsqlParameterCollection Parameters
        {
            get { return _command.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return Prepare().ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(Prepare().ExecuteReader());
        }

        private NpgsqlCommand Prepare()
        {
            _command.Connection = _connection.Connection;
            _command.CommandText = ToPostgreSql(_commandText);
            return _command;
        }

        private string ToPostgreSql(string sql)
        {
            var text = new StringBuilder();
            var depth = 0;
            var statementStarted = false;
            string previousWord = null;
            foreach (Match match in Token.Matches(sql))
            {
                var token = match.Value;
                if (token == "(") depth++;
                if (token == ")") depth--;
                if (token == ";") statementStarted = false;
                if (!char.IsLetter(token[0]) && token[0] != '_')
                {
                    text.Append(token);
                    continue;
                }

                var word = token.ToUpperInvariant();
                if (depth == 0 && (word == "UPDATE" || word == "INSERT" || word == "DELETE"))
                {
                    if (statementStarted)
                    {
                        text.Append(";");
                    }
                    statementStarted = true;
                }
                else if (depth == 0)
                {
                    statementStarted = true;
                }

                string stored;
                if ((previousWord == "FROM" || previousWord == "JOIN" || previousWord == "UPDATE" || previousWord == "INTO") && _connection.TableNames.TryGetValue(token, out stored))
                {
                    text.Append(Quote(stored));
                }
                else if (_connection.ColumnNames.TryGetValue(token, out stored))
                {
                    text.Append(Quote(stored));
                }
                else
                {
                    text.Append(token);
                }
                previousWord = word;
            }
            return text.ToString();
        }

        internal static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
