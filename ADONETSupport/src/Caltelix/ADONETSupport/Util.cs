/*
 * Stateless static helpers shared by the COM-facing classes. They cover fixed exception messages,
 * schema column lookup and mapping between this library's parameter enums and System.Data's. They
 * also set Oracle managed types and create classes by name through reflection, read binary columns
 * in chunks and copy a ParameterList onto a DbCommand through a provider factory. Reflection
 * lookups search only the assemblies already loaded into the current AppDomain.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Reflection;

    public sealed class Util
    {
        /// <summary>
        /// Raw number that setOracleDbTypeAsRefCursor writes into OracleDbType through
        /// Enum.ToObject, so it must match that enum's numbering.
        /// </summary>
        public const int ORA_PARAM_TYPE_REF_CURSOR = 0x79;

        /// <summary>
        /// Full connection type names; TableListImpl.open compares GetType().ToString() against
        /// these same strings instead of using type checks.
        /// </summary>
        public const string ODPNET_CNT_CLASS_STR = "Oracle.ManagedDataAccess.Client.OracleConnection";
        public const string ORA_CLIENT_CNT_CLASS_STR = "System.Data.OracleClient.OracleConnection";  
        public const string MYSQL_CONNECTOR_CLASS_STR = "MySql.Data.MySqlClient.MySqlConnection";
        /// <summary>
        /// Connection string keywords; connection string builders look keys up without regard to
        /// case.
        /// </summary>
        public const string CSKWD_USER_ID = "User ID";
        public const string CSKWD_INITIAL_CATALOG = "Initial Catalog";
        public const string CSKWD_DATA_SOURCE = "Data Source";
        public const string CSKWD_DATABASE = "Database";
        /// <summary>
        /// Provider names of the form DbProviderFactories.GetFactory accepts, as used by
        /// addParamToCommand's provider argument.
        /// </summary>
        public const string PROVIDER_OLEDB    = "System.Data.OleDb";
        public const string PROVIDER_SQLSERVER = "System.Data.SqlCient";
        public const string PROVIDER_ORACLE = "System.Data.OracleClient";
        public const string PROVIDER_MYSQL    = "MySql.Data.MySqlClient";
        public const string ADAPTER_CLASS_MYSQL = "MySql.Data.MySqlClient.MySqlDataAdapter";

        /// <summary>
        /// Provider family that TableListImpl records in open and tests in GetItem to choose schema
        /// column names. CT_SQL_CLIENT is 0, so it is also the value of a field of this type that
        /// was never assigned.
        /// </summary>
        public enum ConnectionType
        {
            CT_SQL_CLIENT = 0,
            CT_ORA_CLIENT,
            CT_ODBC       ,
            CT_OLEDB      ,
            CT_MS_ACCESS  ,
            CT_ODPNET     ,
            CT_MYSQL      ,
            CT_OTHER
        }

        /// <summary>
        /// Named error code; TableListImpl.doOpenForOleDb compares OleDbException.ErrorCode with
        /// the same number.
        /// </summary>
        public enum HRESUILT
        {
            E_INVALIDARG = -2147024809,
        }

        /// <summary>
        /// Each of these throws a plain System.Exception with a fixed message, so callers can tell
        /// them apart only by the text.
        /// </summary>
        public static void ThrowDbNotConnected()
        {
            throw new Exception("Database connection not connected.");
        }

        public static void ThrowDataReaderNotOpened()
        {
            throw new Exception("The DataReader instance not opened.");
        }

        public static void ThrowCommandNotOpened()
        {
            throw new Exception("The Command instance not opened.");
        }

        /// <summary>
        /// Returns the first column of dt whose name appears in names, trying them in order, or
        /// null if none exists. DataColumnCollection's string indexer returns null for an absent
        /// name instead of throwing, which lets the loop move on.
        /// </summary>
        public static DataColumn findColumn(DataTable dt, int index, string[] names)
        {
            foreach (string name in names)
            {
                DataColumn column = dt.Columns[name];
                if (column != null)
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds display text: the outer message, then the inner exception's message if present
        /// and non-empty, then the full ToString output. That output repeats the message and
        /// carries the stack trace and inner exceptions. Parts are joined with CRLF.
        /// </summary>
        public static string buildExceptionString(Exception e)
        {
            string s = e.Message;
            if (e.InnerException != null)
            {
                String is1 = e.InnerException.Message;
                if (!string.IsNullOrEmpty(is1))
                {
                    s = s + "\r\nInner Exception: " + is1;
                }
            }
            s = s + "\r\nStack Trace:\r\n" + e.ToString();
            return s;
        }
        /// <summary>
        /// Throws a new plain Exception carrying buildExceptionString's text. The original is not
        /// attached as InnerException, so its type survives only inside the text.
        /// </summary>
        public static void rethowException(Exception e)
        {
            throw new Exception(buildExceptionString(e));
        }

        /// <summary>
        /// Maps each listed member to its System.Data.DbType, with PT_FLOAT becoming Single.
        /// Anything else, including PT_OTHER and PT_ORACLE_REF_CURSOR, becomes String. So PT_OTHER
        /// goes to String, and mapParamTypeFrom turns that back into PT_STRING, not PT_OTHER.
        /// </summary>
        public static System.Data.DbType mapParamTypeTo(ADONETSupport.DbType type)
        {
            switch (type)
            {
                case ADONETSupport.DbType.PT_BOOLEAN:
                    return System.Data.DbType.Boolean;
                case ADONETSupport.DbType.PT_STRING:
                    return System.Data.DbType.String;
                case ADONETSupport.DbType.PT_INT16:
                    return System.Data.DbType.Int16;
                case ADONETSupport.DbType.PT_INT32:
                    return System.Data.DbType.Int32;
                case ADONETSupport.DbType.PT_INT64:
                    return System.Data.DbType.Int64;
                case ADONETSupport.DbType.PT_DOUBLE:
                    return System.Data.DbType.Double;
                case ADONETSupport.DbType.PT_FLOAT:
                    return System.Data.DbType.Single;
                case ADONETSupport.DbType.PT_DECIMAL:
                     return System.Data.DbType.Decimal;
                case ADONETSupport.DbType.PT_DATETIME:
                    return System.Data.DbType.DateTime;
            }
            return System.Data.DbType.String;
        }

        /// <summary>
        /// Inverse of mapParamTypeTo for the nine shared members; every other System.Data.DbType,
        /// such as Guid or Binary, yields PT_OTHER.
        /// </summary>
        public static ADONETSupport.DbType mapParamTypeFrom(System.Data.DbType type)
        {
            switch (type)
            {
                case System.Data.DbType.Boolean:
                    return ADONETSupport.DbType.PT_BOOLEAN;
                case System.Data.DbType.String:
                    return ADONETSupport.DbType.PT_STRING;
                case System.Data.DbType.Int16:
                    return ADONETSupport.DbType.PT_INT16;
                case System.Data.DbType.Int32:
                    return ADONETSupport.DbType.PT_INT32;
                case System.Data.DbType.Int64:
                    return ADONETSupport.DbType.PT_INT64;
                case System.Data.DbType.Double:
                    return ADONETSupport.DbType.PT_DOUBLE;
                case System.Data.DbType.Single:
                    return ADONETSupport.DbType.PT_FLOAT;
                case System.Data.DbType.Decimal:
                    return ADONETSupport.DbType.PT_DECIMAL;
                case System.Data.DbType.DateTime:
                    return ADONETSupport.DbType.PT_DATETIME;
            }
            return ADONETSupport.DbType.PT_OTHER;
        }

        /// <summary>
        /// One-to-one mapping by name; an integer from COM that matches no member falls back to
        /// Input.
        /// </summary>
        public static System.Data.ParameterDirection mapParamDirectionTo(ADONETSupport.ParameterDirection type)
        {
            switch (type)
            {
                case ADONETSupport.ParameterDirection.Input:
                    return System.Data.ParameterDirection.Input;

                case ADONETSupport.ParameterDirection.InputOutput:
                    return System.Data.ParameterDirection.InputOutput;

                case ADONETSupport.ParameterDirection.Output:
                    return System.Data.ParameterDirection.Output;

                case ADONETSupport.ParameterDirection.ReturnValue:
                    return System.Data.ParameterDirection.ReturnValue;
            }
            return System.Data.ParameterDirection.Input;
        }

        /// <summary>
        /// Same one-to-one mapping in reverse, again falling back to Input for unknown values.
        /// </summary>
        public static ADONETSupport.ParameterDirection mapParamDirectionFrom(System.Data.ParameterDirection type)
        {
            switch (type)
            {
                case System.Data.ParameterDirection.Input:
                    return ADONETSupport.ParameterDirection.Input;

                case System.Data.ParameterDirection.InputOutput:
                    return ADONETSupport.ParameterDirection.InputOutput;

                case System.Data.ParameterDirection.Output:
                    return ADONETSupport.ParameterDirection.Output;

                case System.Data.ParameterDirection.ReturnValue:
                    return ADONETSupport.ParameterDirection.ReturnValue;
            }
            return ADONETSupport.ParameterDirection.Input;
        }

        /// <summary>
        /// Sets param's OracleDbType property by reflection. It returns false without changes if
        /// param has no such property or no loaded assembly defines the managed OracleDbType enum.
        /// typeVal is converted with Enum.ToObject, which also accepts numbers that name no member.
        /// </summary>
        public static bool setOracleDbType(object param, int typeVal)
        {
            PropertyInfo oraTypeProp = param.GetType().GetProperty("OracleDbType");
            if (oraTypeProp == null) return false;
            Type ctrltype = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                ctrltype = a.GetType("Oracle.ManagedDataAccess.Client.OracleDbType");
                if (ctrltype != null)   break;  
            }
            if (ctrltype == null)  return false;
            object val = Enum.ToObject(ctrltype, typeVal);
            oraTypeProp.SetValue(param, val, null);
            return true;
        }

        public static bool setOracleDbTypeAsRefCursor(object param)
        {
            return setOracleDbType(param, ORA_PARAM_TYPE_REF_CURSOR);
        }

        /// <summary>
        /// Reads a binary column into a byte array; a first GetBytes call with a null buffer
        /// returns the field length, which sizes the array exactly. Values up to 1024 bytes take
        /// one call, and larger ones are read in chunks of at most 1024 at the running offset.
        /// Example: for 2500 bytes it reads 1024, 1024, then 452. The next request has length 0,
        /// and the loop ends when GetBytes returns no bytes.
        /// </summary>
        public static byte[] getReaderByteDataAsString(IDataReader reader, int colIndex)
        {
            byte[] bytes = null;
            long bLen = reader.GetBytes(colIndex, 0, null, 0, 0);
            bytes = new byte[bLen];
            if (bLen <= 1024)
            {
                reader.GetBytes(colIndex, 0, bytes, 0, (int)bLen);
            }
            else
            {
                int nReaded;
                int offset = 0;
                while ((nReaded = (int)reader.GetBytes(colIndex, offset, bytes, offset, (int)Math.Min(1024L, bLen - offset))) > 0)
                {
                    offset += nReaded;
                }
            }
            return bytes;
        }

        /// <summary>
        /// Creates an instance through the parameterless constructor. Type.GetType handles
        /// assembly-qualified names and types in the calling assembly or core library. Failing
        /// that, each loaded assembly is asked for the full name, and the method returns null if
        /// none defines it.
        /// </summary>
        public static object createObjectInstance(string strFullyQualifiedName)
        {
            Type type = Type.GetType(strFullyQualifiedName);

            if (type != null)
            {
                return Activator.CreateInstance(type);
            }

            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = a.GetType(strFullyQualifiedName);
                if (type != null)
                {
                    return Activator.CreateInstance(type);
                }
            }
            return null;
        }

        /// <summary>
        /// Appends one new parameter per ParameterList entry, created by the factory for provider;
        /// GetFactory throws if that name is not registered. Name and value are copied as they are,
        /// while type and direction go through the mapping methods above. For PT_ORACLE_REF_CURSOR
        /// the Oracle type is set by reflection instead, and if that returns false the DbType stays
        /// as the factory made it. Parameters already on cmd are kept.
        /// </summary>
        public static void addParamToCommand(String provider, DbCommand cmd, ParameterList paramList)
        {
            DbProviderFactory fac = DbProviderFactories.GetFactory(provider);
            int count = paramList.Count;
            for (int i = 0; i < count; i ++)
            {
                _DbParameter p = paramList[i];
                System.Data.Common.DbParameter parameter = fac.CreateParameter();
                parameter.ParameterName = p.ParameterName;
                if (p.DbType == DbType.PT_ORACLE_REF_CURSOR)
                    setOracleDbTypeAsRefCursor(parameter);
                else
                    parameter.DbType = Caltelix.ADONETSupport.Util.mapParamTypeTo(p.DbType);
                parameter.Value = p.Value;
                parameter.Direction = Caltelix.ADONETSupport.Util.mapParamDirectionTo(p.Direction);
                cmd.Parameters.Add(parameter);
            }
        }
    }
}
