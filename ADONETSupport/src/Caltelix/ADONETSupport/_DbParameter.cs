/*
 * COM dual interface for one command parameter; Util.addParamToCommand copies its name and value
 * and maps its DbType and Direction.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("86c68dc9-f2d2-11d4-9ad8-00b0d0759467"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _DbParameter
    {
        string ParameterName { get; set; }
        DbType DbType { get; set; }
        object Value { get; set; }
        ParameterDirection Direction { get; set; }
    }
}
