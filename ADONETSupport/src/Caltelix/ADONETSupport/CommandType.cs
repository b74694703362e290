/*
 * COM-visible enum of command kinds, with explicit values 0, 1 and 2 that COM clients pass as
 * numbers.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("868A7427-6C87-4DD3-ABAB-4207EB9E765A")]
    public enum CommandType
    {
        Text = 0,
        StoredProcedure = 1,
        TableDirect = 2
    }
}
