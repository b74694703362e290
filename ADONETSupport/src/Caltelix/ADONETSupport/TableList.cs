/*
 * COM dual interface over a list of tables: Count gives the number of tables, GetItem(index)
 * returns each one and Dispose releases them. TableListImpl implements it.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc7-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface TableList
    {
        int Count { get; }
        TableInfo GetItem(int index);
        void Dispose();
    }
}
