/*
 * COM dual interface exposing name separators and the quote prefix and suffix. It can be loaded in
 * two ways: Open takes a provider name and OpenEx takes a _DbConnection.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc2-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _DbConnectionInfo
    {
        void Open(String provider);

        String CatalogSeparator { get; }
        String SchemaSeparator { get; }
        String TableSeparator { get; }
        String QuotePrefix { get; }
        String QuoteSuffix { get; }
        void OpenEx(_DbConnection cnt);
    }
}
