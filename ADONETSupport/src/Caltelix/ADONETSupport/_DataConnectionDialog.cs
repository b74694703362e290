/*
 * COM dual interface for a dialog holding a provider name and connection string; ShowDialog
 * reports its outcome as a bool.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc0-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _DataConnectionDialog
    {
        string Provider { get; set; }
        string ConnectString { get; set; }
        bool ShowDialog();
    }
}
