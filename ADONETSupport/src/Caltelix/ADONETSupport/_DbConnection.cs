/*
 * COM dual interface for one database session. It connects with a provider name and connection
 * string and runs text or stored-procedure commands, optionally with a ParameterList, returning a
 * reader, a scalar or a row count. It also lists tables and columns, derives parameters, runs
 * transactions, creates commands and disconnects.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc1-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _DbConnection
    {
        bool Connect(String Provider, String ConnectionString);
        void Disconnect();

        string Provider { get; }
        string ConnectionString { get; }

        object RawConnectionObject { get; }
                
        _DataReader ExecuteReader( String cmdText, int timeOut, bool schemaOnly);
        _DataReader ExecuteReaderWithParam(String cmdText, bool cmdTextIsStoredProcedure, int timeOut, bool schemaOnly, ParameterList paramList);

        TableList GetTableList();
        ColumnList GetColumnList(String catalog, String schema, String table);
        ParameterList DeriveParameters(String cmdText, bool isStoredProcedure);

        object ExecuteScalar(String cmdText, int timeOut, ParameterList paramList);
        int ExecuteNonQuery(String cmdText, int timeOut, ParameterList paramList);       

        /// <summary>
        /// The isolation level arrives as a plain int so COM callers can pass it.
        /// </summary>
        bool BeginTransaction(int isolationLevel);
        void CommitTransaction();
        void RollbackTransaction();

        _Command CreateCommand();

        bool Connected { get; }
    }
}
