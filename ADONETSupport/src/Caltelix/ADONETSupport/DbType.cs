/*
 * COM-visible parameter type enum, numbered from 0 upward; Util converts it to and from
 * System.Data.DbType.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("E23A436A-94E5-4D83-9E56-4CD8F206298B")]
    public enum DbType
    {
        PT_BOOLEAN = 0,
        PT_STRING,
        PT_INT16,
        PT_INT32,
        PT_INT64,
        PT_DOUBLE,
        PT_FLOAT,
        PT_DECIMAL,
        PT_DATETIME,
        PT_OTHER,
        /// <summary>
        /// Has no case in Util.mapParamTypeTo; Util.addParamToCommand applies it through
        /// setOracleDbTypeAsRefCursor instead.
        /// </summary>
        PT_ORACLE_REF_CURSOR
    }
}
