/*
 * COM dual interface with read-only metadata for one result column. It covers the column's name
 * and position, its size, precision and scale, and the server, catalog, schema, table and column
 * it comes from. It also gives the type as text and as a provider-specific number.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc4-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ColumnMetaData
    {
        string ColumnName { get; }
        int ColumnOrdinal { get; }
        int ColumnSize { get; }
        int NumericPrecision { get; }
        int NumericScale { get; }
        string BaseServerName { get; }
        string BaseCatalogName { get; }
        string BaseColumnName { get; }
        string BaseSchemaName { get; }
        string BaseTableName { get; }
        string DataType { get; }
        int ProviderType { get; }
        string ProviderSpecificDataType { get; }
        string DataTypeName { get; }
    }
}
