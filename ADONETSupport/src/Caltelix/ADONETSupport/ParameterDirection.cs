/*
 * COM-visible parameter direction enum numbered 0 to 3; Util maps each member one-to-one to
 * System.Data.ParameterDirection.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("A3CE6031-C523-4857-9119-57D1A0603430")]
    public enum ParameterDirection
    {
        Input = 0,
        InputOutput,
        Output,
        ReturnValue
    }
}
