// Part of the stand-in for the Oracle EF6 provider: Oracle's client lets one connection hold several open readers, and the
// services run queries inside loops over other queries' results. Npgsql allows one open reader per connection, so a query's
// rows are read whole before EF gets them, and the connection is free for the next query.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using Npgsql;

namespace Syvaza.PostgreSql.EF6
{
    internal sealed class BufferedQueryCommandDefinition : DbCommandDefinition
    {
        private readonly NpgsqlCommand _prototype;

        public BufferedQueryCommandDefinition(NpgsqlCommand prototype)
        {
            _prototype = prototype;
        }

        public override DbCommand CreateCommand()
        {
            return new BufferedQueryCommand(_prototype.Clone());
        }
    }

    internal sealed class BufferedQueryCommand : DbCommand
    {
        private readonly NpgsqlCommand _command;

        public BufferedQueryCommand(NpgsqlCommand command)
        {
            _command = command;
        }

        public override string CommandText { get => _command.CommandText; set => _command.CommandText = value; }
        public override int CommandTimeout { get => _command.CommandTimeout; set => _command.CommandTimeout = value; }
        public override CommandType CommandType { get => _command.CommandType; set => _command.CommandType = value; }
        public override UpdateRowSource UpdatedRowSource { get => _command.UpdatedRowSource; set => _command.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get => _command.DesignTimeVisible; set => _command.DesignTimeVisible = value; }
        protected override DbConnection DbConnection { get => _command.Connection; set => _command.Connection = (NpgsqlConnection)value; }
        protected override DbParameterCollection DbParameterCollection => _command.Parameters;
        protected override DbTransaction DbTransaction { get => _command.Transaction; set => _command.Transaction = (NpgsqlTransaction)value; }

        public override void Cancel() => _command.Cancel();
        public override int ExecuteNonQuery() => _command.ExecuteNonQuery();
        public override object ExecuteScalar() => _command.ExecuteScalar();
        public override void Prepare() => _command.Prepare();
        protected override DbParameter CreateDbParameter() => _command.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var tables = new List<DataTable>();
            using (var reader = _command.ExecuteReader(behavior & ~(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection)))
            {
                do
                {
                    var table = new DataTable();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        var name = reader.GetName(i);
                        table.Columns.Add(table.Columns.Contains(name) ? name + "_" + i : name, reader.GetFieldType(i));
                    }
                    var values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    tables.Add(table);
                } while (reader.NextResult());
            }
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                _command.Connection.Close();
            return new DataTableReader(tables.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _command.Dispose();
            base.Dispose(disposing);
        }
    }
}
