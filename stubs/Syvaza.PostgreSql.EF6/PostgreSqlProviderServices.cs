// Stand-in for the Oracle EF6 provider services (Oracle.ManagedDataAccess.EntityFramework, not available here): EF6's
// provider for the PostgreSQL database under the invariant name "Npgsql", handing its commands on to Npgsql; it also makes
// the database and its tables (schema included) from the store model.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace Syvaza.PostgreSql.EF6
{
    public class PostgreSqlProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "Npgsql";

        public static readonly PostgreSqlProviderServices Instance = new PostgreSqlProviderServices();

        private static readonly Lazy<PostgreSqlProviderManifest> Manifest = new Lazy<PostgreSqlProviderManifest>(() => new PostgreSqlProviderManifest());

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return PostgreSqlProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Manifest.Value;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            List<KeyValuePair<string, DbConstantExpression>> constants;
            var command = new NpgsqlCommand { CommandText = PostgreSqlSqlGenerator.Generate(commandTree, out constants), CommandType = CommandType.Text };
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value)));
            }
            foreach (var constant in constants)
            {
                command.Parameters.Add(new NpgsqlParameter(constant.Key, DbTypeOf(constant.Value.ResultType)) { Value = constant.Value.Value });
            }
            return commandTree is DbQueryCommandTree ? new BufferedQueryCommandDefinition(command) : CreateCommandDefinition(command);
        }

        private static NpgsqlDbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Text;
            }
        }

        #region Database

        // The model's database exists when the database is there and holds at least one of the model's tables, so that an
        // empty database made beforehand gets its tables too.
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            if (!ServerHasDatabase(connection))
            {
                return false;
            }
            var tables = EntitySets(storeItemCollection).ToList();
            if (tables.Count == 0)
            {
                return true;
            }
            var existing = new HashSet<string>();
            Run(connection, commandTimeout, "SELECT table_schema || '.' || table_name FROM information_schema.tables", command =>
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        existing.Add(reader.GetString(0));
                    }
                }
            });
            return tables.Any(s => existing.Contains((s.Schema ?? "public").ToLowerInvariant() + "." + (s.Table ?? s.Name)));
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            if (!ServerHasDatabase(connection))
            {
                OnServer(connection, "CREATE DATABASE " + PostgreSqlSqlGenerator.Quote(DatabaseName(connection)));
            }
            Run(connection, commandTimeout, DbCreateDatabaseScript(PostgreSqlProviderManifest.Token, storeItemCollection), command => command.ExecuteNonQuery());
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            NpgsqlConnection.ClearAllPools();
            OnServer(connection, "DROP DATABASE IF EXISTS " + PostgreSqlSqlGenerator.Quote(DatabaseName(connection)) + " WITH (FORCE)");
        }

        // The schemas, tables (keys, identity columns) and foreign keys of the store model.
        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var script = new StringBuilder();
            var sets = EntitySets(storeItemCollection).ToList();
            foreach (var schema in sets.Where(s => !string.IsNullOrEmpty(s.Schema)).Select(s => PostgreSqlSqlGenerator.SchemaName(s.Schema)).Distinct())
            {
                script.AppendLine("CREATE SCHEMA IF NOT EXISTS " + schema + ";");
            }
            foreach (var set in sets)
            {
                var columns = set.ElementType.Properties.Select(p => PostgreSqlSqlGenerator.Quote(p.Name) + " " + ColumnType(p) + (p.Nullable ? "" : " NOT NULL")).ToList();
                columns.Add("PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(k => PostgreSqlSqlGenerator.Quote(k.Name))) + ")");
                script.AppendLine("CREATE TABLE " + PostgreSqlSqlGenerator.TableName(set) + " (" + string.Join(", ", columns) + ");");
            }
            var associations = storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<AssociationSet>());
            foreach (var association in associations)
            {
                foreach (var constraint in association.ElementType.ReferentialConstraints)
                {
                    var principal = association.AssociationSetEnds[constraint.FromRole.Name].EntitySet;
                    var dependent = association.AssociationSetEnds[constraint.ToRole.Name].EntitySet;
                    script.AppendLine("ALTER TABLE " + PostgreSqlSqlGenerator.TableName(dependent)
                        + " ADD FOREIGN KEY (" + string.Join(", ", constraint.ToProperties.Select(p => PostgreSqlSqlGenerator.Quote(p.Name))) + ")"
                        + " REFERENCES " + PostgreSqlSqlGenerator.TableName(principal)
                        + " (" + string.Join(", ", constraint.FromProperties.Select(p => PostgreSqlSqlGenerator.Quote(p.Name))) + ")"
                        + (constraint.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : "") + ";");
                }
            }
            return script.ToString();
        }

        private static string ColumnType(EdmProperty property)
        {
            var storeType = property.TypeUsage.EdmType.Name;
            var identity = property.StoreGeneratedPattern == StoreGeneratedPattern.Identity;
            switch (storeType)
            {
                case "nvarchar2":
                case "varchar":
                    return property.IsMaxLength || property.MaxLength == null ? "text" : "varchar(" + property.MaxLength + ")";
                case "bpchar":
                    return "char(" + (property.MaxLength ?? 1) + ")";
                case "numeric":
                    return property.Precision == null ? "numeric" : "numeric(" + property.Precision + ", " + (property.Scale ?? 0) + ")";
                case "int2":
                case "int4":
                case "int8":
                    return identity ? storeType + " GENERATED BY DEFAULT AS IDENTITY" : storeType;
                case "uuid":
                    return identity ? "uuid DEFAULT GEN_RANDOM_UUID()" : storeType;
                default:
                    return storeType;
            }
        }

        private static IEnumerable<EntitySet> EntitySets(StoreItemCollection storeItemCollection)
        {
            return storeItemCollection == null
                ? Enumerable.Empty<EntitySet>()
                : storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>());
        }

        // Runs SQL on EF's own connection, opening it for the time being when EF handed it over closed.
        private static void Run(DbConnection connection, int? commandTimeout, string sql, Action<DbCommand> action)
        {
            var wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
            {
                connection.Open();
            }
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    if (commandTimeout.HasValue)
                    {
                        command.CommandTimeout = commandTimeout.Value;
                    }
                    action(command);
                }
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }

        private static string DatabaseName(DbConnection connection)
        {
            return new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
        }

        private static bool ServerHasDatabase(DbConnection connection)
        {
            using (var server = ServerConnection(connection))
            using (var command = new NpgsqlCommand("SELECT COUNT(*) FROM pg_database WHERE datname = @name", server))
            {
                command.Parameters.AddWithValue("name", DatabaseName(connection));
                server.Open();
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }

        private static void OnServer(DbConnection connection, string sql)
        {
            using (var server = ServerConnection(connection))
            using (var command = new NpgsqlCommand(sql, server))
            {
                server.Open();
                command.ExecuteNonQuery();
            }
        }

        // The server's own "postgres" database, to make or drop the model's database from.
        private static NpgsqlConnection ServerConnection(DbConnection connection)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString) { Database = "postgres", Pooling = false };
            return new NpgsqlConnection(builder.ConnectionString);
        }

        #endregion
    }
}
