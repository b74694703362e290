/*
 * COM dual interface describing one table as read-only catalog, schema, name and type strings, as
 * returned by TableListImpl.GetItem.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc5-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface TableInfo
    {
        string Catalog { get; }
        string Schema { get; }
        string Table { get; }
        string Type { get; }
    }
}
