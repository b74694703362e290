/*
 * COM-visible dual interface giving one column's name and type as read-only strings.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc6-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ColumnInfo
    {
        string Name { get; }
        string Type { get; }
    }
}
