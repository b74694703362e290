// Stands in for EntityFramework6.Npgsql's NpgsqlServices (not served): the Entity Framework 6
// provider services for PostgreSQL over the served Npgsql driver. Register it in the config file as
// <provider invariantName="Npgsql" type="Npgsql.NpgsqlServices, EntityFramework6.Npgsql" />.
// Table and column names are written in lower case, as PostgreSQL folds unquoted names, so plain
// SQL in the application finds them.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Text;
using NpgsqlTypes;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new SqlGenerator();
            var command = new NpgsqlCommand(generator.Generate(commandTree));
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value)));
            foreach (var parameter in generator.Values)
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value.Item2)) { Value = parameter.Value.Item1 ?? DBNull.Value });
            return new NpgsqlCommandDefinition(command);
        }

        internal static NpgsqlDbType DbTypeOf(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null) return NpgsqlDbType.Unknown;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.String: return NpgsqlDbType.Text;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Interval;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                default: return NpgsqlDbType.Unknown;
            }
        }

        class NpgsqlCommandDefinition : DbCommandDefinition
        {
            readonly NpgsqlCommand prototype;
            public NpgsqlCommandDefinition(NpgsqlCommand prototype) { this.prototype = prototype; }
            public override DbCommand CreateCommand() { return prototype.Clone(); }
        }

        static bool TryOpen(NpgsqlConnection connection)
        {
            try
            {
                connection.Open();
                return true;
            }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                return false;
            }
        }

        static void OnServer(DbConnection connection, int? commandTimeout, string sql)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString) { Database = "postgres", Pooling = false };
            using (var server = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand(sql, server))
            {
                server.Open();
                if (commandTimeout.HasValue) command.CommandTimeout = commandTimeout.Value;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The database counts as existing once it holds tables in its current schema.</summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            using (var probe = new NpgsqlConnection(connection.ConnectionString))
            {
                if (!TryOpen(probe)) return false;
                using (var command = new NpgsqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = current_schema()", probe))
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var name = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            using (var probe = new NpgsqlConnection(connection.ConnectionString))
            {
                if (!TryOpen(probe))
                    OnServer(connection, commandTimeout, "CREATE DATABASE " + SqlGenerator.Quote(name));
            }
            using (var target = new NpgsqlConnection(connection.ConnectionString))
            using (var command = new NpgsqlCommand(DbCreateDatabaseScript(null, storeItemCollection), target))
            {
                target.Open();
                if (commandTimeout.HasValue) command.CommandTimeout = commandTimeout.Value;
                command.ExecuteNonQuery();
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var name = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            NpgsqlConnection.ClearAllPools();
            OnServer(connection, commandTimeout, "DROP DATABASE IF EXISTS " + SqlGenerator.Quote(name));
        }

        /// <summary>CREATE TABLE for each entity set of the store model (keys, no foreign keys).</summary>
        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var sql = new StringBuilder();
            foreach (var container in storeItemCollection.GetItems<EntityContainer>())
            {
                foreach (var set in container.BaseEntitySets.OfType<EntitySet>())
                {
                    sql.Append("CREATE TABLE ").Append(SqlGenerator.TableName(set)).Append(" (");
                    sql.Append(string.Join(", ", set.ElementType.Properties.Select(p =>
                        SqlGenerator.Quote(p.Name) + " " + ColumnType(p) + (p.Nullable ? " NULL" : " NOT NULL"))));
                    if (set.ElementType.KeyMembers.Count > 0)
                        sql.Append(", PRIMARY KEY (").Append(string.Join(", ", set.ElementType.KeyMembers.Select(k => SqlGenerator.Quote(k.Name)))).Append(")");
                    sql.AppendLine(");");
                }
            }
            return sql.ToString();
        }

        static string ColumnType(EdmProperty property)
        {
            var type = property.TypeUsage;
            var name = type.EdmType.Name;
            if (property.IsStoreGeneratedIdentity)
            {
                if (name == "int4") return "serial";
                if (name == "int8") return "bigserial";
                if (name == "int2") return "smallserial";
            }
            Facet facet;
            if ((name == "varchar" || name == "char") && type.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value != null && !facet.IsUnbounded)
                return name + "(" + facet.Value + ")";
            if (name == "numeric" && type.Facets.TryGetValue("Precision", false, out facet) && facet.Value != null)
            {
                Facet scale;
                return "numeric(" + facet.Value + "," + (type.Facets.TryGetValue("Scale", false, out scale) && scale.Value != null ? scale.Value : 0) + ")";
            }
            return name;
        }
    }
}
