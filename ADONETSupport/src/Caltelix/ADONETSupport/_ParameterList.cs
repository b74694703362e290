/*
 * COM dual interface for an ordered list of _DbParameter items that grows through Add and is read
 * by Count and index.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dca-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _ParameterList
    {
        int Count { get; }
        _DbParameter this[int index] { get; }
        void Add(_DbParameter param);
    }
}
