/*
 * COM-visible connection wrapper. Connect opens a provider connection through
 * Helper.CreateConnection and keeps the connection string it was given. Readers, scalar queries,
 * non-queries and _Command objects are all built on that connection and given the one open
 * transaction in _trans, if there is one. BeginTransaction starts that transaction; Commit,
 * Rollback or Disconnect clear it. Most public methods catch exceptions and pass them to
 * Util.rethowException. Parameter derivation is supported only for SqlClient and OleDb
 * connections.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;
using Statistica.ADONETSupport;

namespace Caltelix.ADONETSupport
{

	[ComVisible(true)]
	[Guid("6ac905cd-f2d2-11d4-9ad8-00b0d0759467")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ADONETSupport.DbConnection")]
	public class DbConnection : _DbConnection, IDisposable
	{
        /// <summary>
        /// Null before Connect and after Disconnect; CheckDbNotConnected tests only this field, not
        /// the connection's state.
        /// </summary>
        private System.Data.Common.DbConnection _cnt;
        /// <summary>
        /// Kept as passed to Connect, so ConnectionString gives back exactly the caller's text.
        /// </summary>
        private string _origCS;
        /// <summary>
        /// At most one transaction at a time; every reader and command created while it is set runs
        /// inside it.
        /// </summary>
        private DbTransaction _trans;  

        public void Dispose()
        {
            Disconnect();
        }
        /// <summary>
        /// The provider name is stored only once the connection has been created and opened, so a
        /// failed Connect leaves Provider and ConnectionString as they were.
        /// </summary>
        public bool Connect(string provider, string cs)
        {
            try
            {
                _cnt = Caltelix.ADONETSupport.Helper.CreateConnection(provider, cs);
                this.Provider = provider;
                _origCS = cs;
                return true;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return false;
            }

        }
        public void Disconnect()
        {
            if (_cnt != null)
            {
                // The transaction reference is dropped together with the connection, which lets
                // BeginTransaction start a new one after reconnecting.
                _cnt.Close();
                _cnt = null;
                _trans = null;
            }
        }

        public bool Connected
        {
            get
            {
                // Checks the live connection state, so a connection that the provider closed or
                // broke reports false even while _cnt is still set.
                return ((_cnt != null) && (_cnt.State != ConnectionState.Closed) && (_cnt.State != ConnectionState.Broken));
            }
        }

        public string Provider
        {
            get;
            private set;
        }

        public string ConnectionString
        {
            get
            {
                return _origCS;
            }
        }

        public Object RawConnectionObject
        {
            get
            {
                return _cnt;
            }
        }

        /// <summary>
        /// Readers open in the current transaction, if any, as the commands of createCommand do.
        /// </summary>
        public _DataReader ExecuteReader(string cmdText, int timeOut, bool schemaOnly)
        {
            CheckDbNotConnected();
            try
            {
                DataReaderImpl reader = new DataReaderImpl();
                // Plain command text, not a stored procedure and without parameters; the reader
                // owns the command it creates and disposes it on Close.
                reader.Open(this.Provider, _cnt, _trans, cmdText, false, timeOut, schemaOnly, null);

                return reader;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        public _DataReader ExecuteReaderWithParam(string cmdText, bool cmdTextIsStoredProcedure, int timeOut, bool schemaOnly, ParameterList paramList)
        {
            CheckDbNotConnected();
            try
            {
                DataReaderImpl reader = new DataReaderImpl();
                reader.Open(this.Provider, _cnt, _trans, cmdText, cmdTextIsStoredProcedure, timeOut, schemaOnly, paramList);

                return reader;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        /// <summary>
        /// Uses the same rules as the text-based DataReaderImpl.Open: it joins the current
        /// transaction, and a negative timeout keeps the provider's default. The caller must
        /// dispose the command.
        /// </summary>
        private DbCommand createCommand(string cmdText, int timeOut, ParameterList paramList)
        {
            DbCommand cmd = _cnt.CreateCommand();
            if (_trans != null)
            {
                cmd.Transaction = _trans;
            }
            cmd.CommandText = cmdText;
            if (timeOut >= 0)
            {
                cmd.CommandTimeout = timeOut;
            }

            if (paramList != null)
            {
                Util.addParamToCommand(this.Provider, cmd, paramList);
            }

            return cmd;
        }

        public object ExecuteScalar(string cmdText, int timeOut, ParameterList paramList)
        {
            CheckDbNotConnected();
            try
            {
                // The command is disposed as soon as the scalar value has been fetched.
                using (DbCommand cmd = createCommand(cmdText, timeOut, paramList))
                {
                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        public int ExecuteNonQuery(string cmdText, int timeOut, ParameterList paramList)
        {
            CheckDbNotConnected();
            try
            {
                using (DbCommand cmd = createCommand(cmdText, timeOut, paramList))
                {
                    // Returns the provider's count of affected rows.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return 0;
            }
        }

        public TableList GetTableList()
        {
            try
            {
                TableListImpl tblList = new TableListImpl();
                tblList.open(_cnt);
                return tblList;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        public ColumnList GetColumnList(string catalog, string schema, string table)
        {
            try
            {
                ColumnListImpl cList = new ColumnListImpl();
                cList.open(_cnt, catalog, schema, table);
                return cList;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        public ParameterList DeriveParameters(string cmdText, bool isStoredProcedure)
        {
            CheckDbNotConnected();
            try
            {
                // SqlClient is tried first, then OleDb; any other provider gets null rather than
                // an error.
                System.Data.SqlClient.SqlConnection sqlCnt = _cnt as System.Data.SqlClient.SqlConnection;
                if (sqlCnt != null)
                {
                    return deriveSqlServerParam(sqlCnt, cmdText, isStoredProcedure);
                }

                System.Data.OleDb.OleDbConnection oleCmd = _cnt as System.Data.OleDb.OleDbConnection;
                if (oleCmd != null)
                {
                    return deriveOleDbParam(oleCmd, cmdText, isStoredProcedure);
                }
                return null; 
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return null;
            }
        }

        public bool BeginTransaction(int isolationLevel)
        {
            CheckDbNotConnected();
            try
            {
                // While a transaction is already active, the call starts nothing new, ignores
                // isolationLevel and returns true.
                if (_trans == null)
                {
                    // 0 means the provider's default level; any other value is cast to
                    // IsolationLevel, for example 4096 for ReadCommitted.
                    _trans = (isolationLevel == 0)?
                        _cnt.BeginTransaction():
                        _cnt.BeginTransaction((IsolationLevel)isolationLevel);
                    
                }
                return (_trans != null);
            }
            catch (Exception e)
            {
                Util.rethowException(e);
                return false;
            }
        }

        public void CommitTransaction()
        {
            CheckDbNotConnected();
            try
            {
                // Does nothing when no transaction is active. After committing, the transaction is
                // disposed and cleared, so later commands run outside any transaction.
                if (_trans != null)
                {
                    _trans.Commit();
                    _trans.Dispose();
                    _trans = null;
                }
            }
            catch (Exception e)
            {
                Util.rethowException(e);
            }
        }

        public void RollbackTransaction()
        {
            CheckDbNotConnected();
            try
            {
                // Same handling as CommitTransaction, but rolling back.
                if (_trans != null)
                {
                    _trans.Rollback();
                    _trans.Dispose();
                    _trans = null;
                }
            }
            catch (Exception e)
            {
                Util.rethowException(e);
            }
        }

        public _Command CreateCommand()
        {
            CheckDbNotConnected();
            // Passes the transaction current at the time of this call; the connection's _trans is
            // not changed by this call.
            return new CommandImpl(this.Provider, _cnt, _trans);
        }

        private void CheckDbNotConnected()
        {
            if (_cnt == null)
            {
                Util.ThrowDbNotConnected();
            }
        }

        /// <summary>
        /// Builds an unexecuted command and has SqlCommandBuilder fill in its parameters from the
        /// server. Each parameter is then copied into a COM-visible DbParameter, with its type and
        /// direction mapped through Util.
        /// </summary>
        private static ParameterList deriveSqlServerParam(System.Data.SqlClient.SqlConnection cnt, string cmdText, bool isStoredProcedure)
        {
            System.Data.SqlClient.SqlCommand cmd = cnt.CreateCommand();
            cmd.CommandText = cmdText;
            if (isStoredProcedure)
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
            }
            System.Data.SqlClient.SqlCommandBuilder.DeriveParameters(cmd);

            ParameterList paramList = new ParameterList();
            foreach (System.Data.SqlClient.SqlParameter p in cmd.Parameters)
            {
                DbParameter param = new DbParameter();
                param.ParameterName = p.ParameterName;
                param.DbType = Util.mapParamTypeFrom(p.DbType);
                param.Direction = Util.mapParamDirectionFrom(p.Direction);
                param.Value = p.Value;
                paramList.Add(param);
            }
            return paramList;
        }

        /// <summary>
        /// The OleDb counterpart of deriveSqlServerParam: parameters are filled in by
        /// OleDbCommandBuilder and copied the same way.
        /// </summary>
        private static ParameterList deriveOleDbParam(System.Data.OleDb.OleDbConnection cnt, string cmdText, bool isStoredProcedure)
        {
            System.Data.OleDb.OleDbCommand cmd = cnt.CreateCommand();
            cmd.CommandText = cmdText;
            if (isStoredProcedure)
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
            }
            System.Data.OleDb.OleDbCommandBuilder.DeriveParameters(cmd);

            ParameterList paramList = new ParameterList();
            foreach (System.Data.OleDb.OleDbParameter p in cmd.Parameters)
            {
                DbParameter param = new DbParameter();
                param.ParameterName = p.ParameterName;
                param.DbType = Util.mapParamTypeFrom(p.DbType);
                param.Direction = Util.mapParamDirectionFrom(p.Direction);
                param.Value = p.Value;
                paramList.Add(param);
            }
            return paramList;
        }
	}
}
