/*
 * COM-visible enum of the kinds a reader column is reported as. Members are numbered from
 * DT_BOOLEAN = 0 upward, so reordering them changes the numbers COM clients see.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("70AB95D5-B8A5-4C9B-82F0-5DFDF3308D63")]
    public enum ColumnType
    {
        DT_BOOLEAN = 0,
        DT_BYTE,
        DT_CHAR,
        DT_STRING,
        DT_INT16,
        DT_INT32,
        DT_INT64,
        DT_DOUBLE,
        DT_FLOAT,
        DT_DECIMAL,
        DT_DATETIME,
        DT_OTHER
    }
}
