/*
 * COM dual interface for reading results in sequence. Read advances to each row, and the typed
 * getters, IsDBNull and GetValueAsString read a column of that row by index. Column names and
 * types, optional metadata, block reads through GetRows and NextResult for the next result set
 * complete it.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc3-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _DataReader
    {
        int GetColumnCount();
        string GetColumnName(int index);
        ColumnType GetColumnType(int index);
        string GetColumnOriginalType(int index);
        bool Read();
        bool IsDBNull(int index);
        bool GetBoolean(int index);
        byte GetByte(int index);
        char GetChar(int index);
        string GetString(int index);
        short GetInt16(int index);
        int GetInt32(int index);
        long GetInt64(int index);
        float GetFloat(int index);
        double GetDouble(int index);
        decimal GetDecimal(int index);
        DateTime GetDateTime(int index);
        string GetValueAsString(int index);

        bool HasMetaData { get; }
        ColumnMetaData GetColumnMetaData(int index);
        void BuildColumnMetaData();

        void Close();
        bool IsEOF { get; }
        object GetRows(int nbRows);

        bool NextResult();
    }
}
