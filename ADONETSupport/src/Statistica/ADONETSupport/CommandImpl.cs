/*
 * Adapts a provider DbCommand to the _Command interface, translating command types and parameters
 * between the Caltelix and System.Data enums. The constructor creates the command from the
 * connection and optionally attaches a transaction. The caller then sets text, type and parameters
 * and runs one of the Execute methods. Readers come back wrapped in a DataReaderImpl opened on
 * this same command.
 */
using System;
using System.Data.Common;
using Caltelix.ADONETSupport;
using DbConnection = System.Data.Common.DbConnection;
using DbParameter = Caltelix.ADONETSupport.DbParameter;

namespace Statistica.ADONETSupport
{
  /// <summary>
  /// Wraps one DbCommand. After Close or Dispose every member guarded by CheckCommandNotClosed
  /// throws.
  /// </summary>
  internal sealed class CommandImpl
    : _Command, IDisposable
  {

    /// <summary>
    /// Becomes null once closed, which is what CheckCommandNotClosed tests.
    /// </summary>
    private DbCommand _cmd;
    /// <summary>
    /// Provider name handed to Util.addParamToCommand when parameters are added.
    /// </summary>
    private string _provider;

    public void Dispose()
    {
      Close();
    }

    public string CommandText
    {
      get
      {
        CheckCommandNotClosed();
        return _cmd.CommandText;
      }
      set
      {
        CheckCommandNotClosed();
        _cmd.CommandText = value;
      }
    }

    public CommandType CommandType
    {
      get
      {
        CheckCommandNotClosed();
        // Maps each System.Data value to the Caltelix member of the same name.
        if (_cmd.CommandType == System.Data.CommandType.Text)
          return CommandType.Text;
        if (_cmd.CommandType == System.Data.CommandType.StoredProcedure)
          return CommandType.StoredProcedure;
        if (_cmd.CommandType == System.Data.CommandType.TableDirect)
          return CommandType.TableDirect;
        return CommandType.Text;

      }
      set
      {
        CheckCommandNotClosed();
        // A value other than these three is ignored, and the current command type is kept.
        if (value == CommandType.Text)
          _cmd.CommandType = System.Data.CommandType.Text;
        else if (value == CommandType.StoredProcedure)
          _cmd.CommandType = System.Data.CommandType.StoredProcedure;
        else if (value == CommandType.TableDirect)
          _cmd.CommandType = System.Data.CommandType.TableDirect;
      }
    }

    public int CommandTimeout
    {

      get
      {
        CheckCommandNotClosed();
        return _cmd.CommandTimeout;
      }
      set
      {
        CheckCommandNotClosed();
        _cmd.CommandTimeout = value;
      }
    }

    public _DataReader ExecuteReader(bool schemaOnly)
    {
      CheckCommandNotClosed();
      DataReaderImpl dr = new DataReaderImpl();
      // schemaOnly is forwarded unchanged to DataReaderImpl.Open.
      dr.Open(_cmd, schemaOnly);
      return dr;
    }

    public object ExecuteScalar()
    {
      CheckCommandNotClosed();
      return _cmd.ExecuteScalar();
    }

    public int ExecuteNonQuery()
    {
      CheckCommandNotClosed();
      return _cmd.ExecuteNonQuery();
    }

    public void AddParameters(ParameterList paramList)
    {
      CheckCommandNotClosed();
      Util.addParamToCommand(_provider, _cmd, paramList);
    }

    public ParameterList ParameterList
    {
      get
      {
        // Builds a fresh copy on each call, so edits to the returned list do not change the
        // command; SetParameterValue changes a stored value.
        ParameterList pl = new ParameterList();
        foreach (System.Data.Common.DbParameter param in _cmd.Parameters)
        {
          DbParameter p = new DbParameter();
          p.ParameterName = param.ParameterName;
          p.DbType = Util.mapParamTypeFrom(param.DbType);
          p.Direction = Util.mapParamDirectionFrom(param.Direction);
          p.Value = param.Value;
          pl.Add(p);
        }
        return pl;
      }
    }

    public void SetParameterValue(int index, object value)
    {
      // index is the position in the command's parameter collection, the same order this class's
      // ParameterList getter yields.
      _cmd.Parameters[index].Value = value;
    }

    /// <summary>
    /// Disposes the command once; later calls do nothing.
    /// </summary>
    public void Close()
    {
      if (_cmd != null)
      {
        _cmd.Dispose();
        _cmd = null;
      }
    }

    /// <summary>
    /// Throws when the command has been closed.
    /// </summary>
    private void CheckCommandNotClosed()
    {
      if (_cmd == null)
        Util.ThrowCommandNotOpened();
    }

    internal CommandImpl(string provider, DbConnection cnt, DbTransaction trans)
    {
      _cmd = cnt.CreateCommand();
      // A null transaction leaves the command without one.
      if (trans != null)
        _cmd.Transaction = trans;
      _provider = provider;
    }
  }
}
