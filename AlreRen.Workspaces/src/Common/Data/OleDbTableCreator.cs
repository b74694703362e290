/*
 * Builds and runs CREATE TABLE statements over an OleDb connection, with columns described either
 * by schema-table rows (ColumnName, DataType, ColumnSize, NumericPrecision, NumericScale and
 * optional AllowDBNull, IsKey, IsHidden) or by a DataTable's columns. Set Connection, an optional
 * Transaction and DestinationTableName before calling Create or CreateFromDataTable. Each of these
 * builds its SQL through the public static builders and executes it once. Column types come from
 * the SQLGetType overloads, which map .NET type names to SQL Server types, and every identifier is
 * bracket-quoted through EscapeName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace AlreRen.Common.Data {
    public class OleDbTableCreator {
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private string _tableName;

        public OleDbConnection Connection {
            get { return _connection; }
            set { _connection = value; }
        }

        public OleDbTransaction Transaction {
            get { return _transaction; }
            set { _transaction = value; }
        }

        public string DestinationTableName {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public OleDbTableCreator() {}

        public OleDbTableCreator(OleDbConnection connection)
            : this(connection, null) {
        }

        public OleDbTableCreator(OleDbConnection connection, OleDbTransaction transaction) {
            _connection = connection;
            _transaction = transaction;
        }

        /// <summary>
        /// A null literal cannot convert to int, so this binds to the int[] overload, whose null
        /// key list falls back to rows whose IsKey is true.
        /// </summary>
        public object Create(DataTable schema) {
            return Create(schema, null);
        }

        /// <summary>
        /// Uses the first numKeys schema rows as the key, e.g. 2 gives {0, 1}; 0 yields an empty
        /// array, which behaves like null and falls back to IsKey, and a negative count throws when
        /// the array is created.
        /// </summary>
        public object Create(DataTable schema, int numKeys) {
            int[] keys = new int[numKeys];
            for (int i = 0; i < numKeys; i++)
                keys[i] = i;
            return Create(schema, keys);
        }

        public object Create(DataTable schema, int[] primaryKeys) {
            string sql = GetCreateSQL(_tableName, schema, primaryKeys);

            OleDbCommand command;
            // The transaction is attached only while it still has a connection, since a committed
            // or rolled-back OleDbTransaction reports a null Connection.
            if (_transaction != null && _transaction.Connection != null)
                command = new OleDbCommand(sql, _connection, _transaction);
            else
                command = new OleDbCommand(sql, _connection);

            // Returns the ExecuteNonQuery count boxed as object.
            return command.ExecuteNonQuery();
        }

        public object CreateFromDataTable(DataTable table) {
            string sql = GetCreateFromDataTableSQL(_tableName, table);

            OleDbCommand command;
            if (_transaction != null && _transaction.Connection != null)
                command = new OleDbCommand(sql, _connection, _transaction);
            else
                command = new OleDbCommand(sql, _connection);

            return command.ExecuteNonQuery();
        }

        private static string EscapeName(string name) {
            // Doubles closing brackets so a name stays inside its bracket quoting, e.g. a]b
            // becomes [a]]b]; null passes through and concatenates as empty.
            return name == null ? null : name.Replace("]", "]]");
        }

        public static string GetCreateSQL(string tableName, DataTable schema, int[] primaryKeys) {
            string sql = "CREATE TABLE [" + EscapeName(tableName) + "] (\n";
            string pk;
            foreach (DataRow row in schema.Rows) {
                // Hidden rows are skipped only when the schema has an IsHidden column; a DBNull
                // there makes the bool cast throw, as it does for AllowDBNull and IsKey.
                if (!schema.Columns.Contains("IsHidden") || !(bool)row["IsHidden"]) {
                    sql += "\t[" + EscapeName(row["ColumnName"].ToString()) + "] " + SQLGetType(row);
                    if (schema.Columns.Contains("AllowDBNull") && !(bool) row["AllowDBNull"])
                        sql += " NOT NULL";
                    sql += ",\n";
                }
            }
            // Drops the last column's trailing comma and newline, e.g. table Sales with Id Int32
            // not null and Name String size 50 plus keys {0} yields CREATE TABLE [Sales] ( [Id]
            // INT NOT NULL, [Name] NVARCHAR(50) , CONSTRAINT [PK_Sales] PRIMARY KEY CLUSTERED
            // ([Id]) ).
            sql = sql.TrimEnd(',', '\n') + "\n";
            pk = ", CONSTRAINT [PK_" + EscapeName(tableName) + "] PRIMARY KEY CLUSTERED (";
            bool hasKeys = primaryKeys != null && primaryKeys.Length > 0;
            if (hasKeys) {
            // Key indexes count schema rows, hidden ones included, so each must lie inside
            // schema.Rows.
            foreach (int i in primaryKeys)
                pk += "[" + EscapeName(schema.Rows[i]["ColumnName"].ToString()) + "], ";
            } else {
                string[] keyNames = GetPrimaryKeys(schema);
                string foundkeys = String.Join(", ", keyNames);
                string[] quotedKeys = new string[keyNames.Length];
                for (int k = 0; k < keyNames.Length; k++)
                    quotedKeys[k] = "[" + EscapeName(keyNames[k]) + "]";
                pk += String.Join(", ", quotedKeys);
                // With no IsKey rows the joined names are empty and the constraint is left out.
                hasKeys = foundkeys.Length > 0;
            }
            pk = pk.TrimEnd(',', ' ', '\n') + ")\n";
            if (hasKeys)
                sql += pk;
            sql += ")";
            return sql;
        }

        public static string GetCreateFromDataTableSQL(string tableName, DataTable table) {
            string sql = "CREATE TABLE [" + EscapeName(tableName) + "] (\n";
            foreach (DataColumn column in table.Columns)
                sql += "[" + EscapeName(column.ColumnName) + "] " + SQLGetType(column) + ",\n";
            sql = sql.TrimEnd(',', '\n') + "\n";

            // Unlike GetCreateSQL, every column here stays nullable, and the constraint's closing
            // )) also closes the table.
            if (table.PrimaryKey.Length > 0) {
                sql += ", CONSTRAINT [PK_" + EscapeName(tableName) + "] " +
                       "PRIMARY KEY CLUSTERED (";
                foreach (DataColumn column in table.PrimaryKey)
                    sql += "[" + EscapeName(column.ColumnName) + "],";
                sql = sql.TrimEnd(',') + "))\n";
            }

            // After the trim sql ends with a newline, so a table without a key always gets its
            // closing parenthesis here.
            if (table.PrimaryKey.Length == 0 && !sql.EndsWith(")"))
                sql += ")";
            return sql;
        }

        public static string[] GetPrimaryKeys(DataTable schema) {
            List<string> keys = new List<string>();
            foreach (DataRow row in schema.Rows) {
                // Keys come back in schema row order; without an IsKey column none are found.
                if (schema.Columns.Contains("IsKey") && (bool)row["IsKey"]) {
                    keys.Add(row["ColumnName"].ToString());
                }
            }
            return keys.ToArray();
        }

        public static string SQLGetType(object type, int columnSize, int numericPrecision, int numericScale) {
            // Matches on the type's full name, so type may be a Type or a string such as
            // System.Int32; any unlisted type throws.
            switch (type.ToString()) {
                case "System.Byte[]":
                    return "VARBINARY(MAX)";
                case "System.Boolean":
                    return "BIT";
                case "System.DateTime":
                    return "DATETIME";
                case "System.DateTimeOffset":
                    return "DATETIMEOFFSET";
                case "System.Decimal":
                    // Precision and scale are used only when both are known, e.g. 18 and 2 give
                    // DECIMAL(18,2).
                    if (numericPrecision != -1 && numericScale != -1)
                        return "DECIMAL(" + numericPrecision + "," + numericScale + ")";
                    else
                        return "DECIMAL";
                case "System.Double":
                    return "FLOAT";
                case "System.Single":
                    return "REAL";
                case "System.Int64":
                    return "BIGINT";
                case "System.Int32":
                    return "INT";
                case "System.Int16":
                    return "SMALLINT";
                case "System.String":
                    // The -1 unknown size and sizes above 4000 fall to MAX, e.g. 255 gives
                    // NVARCHAR(255) and 10000 gives NVARCHAR(MAX).
                    return "NVARCHAR(" + ((columnSize == -1 || columnSize > 4000) ? "MAX" : columnSize.ToString()) + ")";
                case "System.Byte":
                    return "TINYINT";
                case "System.Guid":
                    return "UNIQUEIDENTIFIER";
                default:
                    throw new Exception(type + " not implemented.");
            }
        }

        public static string SQLGetType(DataRow schemaRow) {
            int num;
            // Precision and scale that do not parse, such as DBNull rendered as an empty string,
            // become -1; ColumnSize has no such fallback and int.Parse throws on it.
            if (!int.TryParse(schemaRow["NumericPrecision"].ToString(), out num)) {
                num = -1;
            }
            int num2;
            if (!int.TryParse(schemaRow["NumericScale"].ToString(), out num2)) {
                num2 = -1;
            }
            return SQLGetType(schemaRow["DataType"], int.Parse(schemaRow["ColumnSize"].ToString()), num, num2);
        }

        public static string SQLGetType(DataColumn column) {
            // MaxLength is -1 when unset, giving NVARCHAR(MAX), and decimals always map to plain
            // DECIMAL.
            return SQLGetType(column.DataType, column.MaxLength, -1, -1);
        }

    }
}
