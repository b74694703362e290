/*
 * COM dual interface for a command object whose text, kind and timeout are set as properties, with
 * parameters added from a ParameterList. It runs as a reader, scalar or non-query and is then
 * closed.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dcb-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Command
    {
        string CommandText { get; set; }
        CommandType CommandType { get; set; }
        int CommandTimeout { get; set; }
        void AddParameters(ParameterList paramList);
        ParameterList ParameterList { get; }
        void SetParameterValue(int index, object value);
        _DataReader ExecuteReader(bool schemaOnly);
        object ExecuteScalar();
        int ExecuteNonQuery();
        void Close();
    }
}
